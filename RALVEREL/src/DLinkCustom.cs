/*
 * A DLinkData built from a parameter dictionary, with the item type given by the caller.
 */
using System.Collections.Generic;
using RALVEREL;

public class DLinkCustom : DLinkData
{
    string _type;
    public override string ItemType => _type;

    public DLinkCustom(string type, Dictionary<string, string> parameters) : base(parameters)
    {
        _type = type;
    }
}
