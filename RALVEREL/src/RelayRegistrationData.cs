/*
 * Adds a re-entry flag, a key and a display name to EntryBase.
 */
using UnityEngine;

public class RelayRegistrationData : EntryBase
{
    public bool ReEntry;
    public long GcKey;
    public string DisplayName;
}
