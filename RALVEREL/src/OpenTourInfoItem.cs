/*
 * Wraps one open tour info record in a CachedTypeBase3 subclass, keeping the given record as is in
 * a public field.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using RALVEREL;
using Cysharp.Threading.Tasks;
using static ClubPackets3;
using Loxodon.Framework.Binding;
using static ProfileMessages;
using static ClubPackets;

public class OpenTourInfoItem : CachedTypeBase3
{
    public _s_open_tour_info _data;

    public OpenTourInfoItem(_s_open_tour_info tourInfo)
    {
        _data = tourInfo;
    }
}
