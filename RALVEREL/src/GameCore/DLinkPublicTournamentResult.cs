/*
 * A DLinkData subtype tagged with item type "tour_result". It is built either from a tournament
 * and club number pair or from a parameter dictionary, and both are passed unchanged to the base.
 */
using AlraNo.Script.Core.UI.ColorTheme;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

namespace RALVEREL
{
    [Serializable]
    public class DLinkPublicTournamentResult : DLinkData
    {
        public override string ItemType => "tour_result";
        public DLinkPublicTournamentResult(string tour_no, string club_no) : base(tour_no, club_no)
        {
        }
        public DLinkPublicTournamentResult(Dictionary<string, string> param) : base(param)
        {
        }
    }
}
