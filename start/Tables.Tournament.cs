// The start's tables for the tournament screens: the popups' prefabs and the arrays their code indexes.
using System.Collections.Generic;
using System.Linq;

namespace AlraNo
{
    public static partial class Program
    {
        private const string TourInfo = "AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.";

        private static readonly string[][] TournamentPrefabs =
        {
            new[] { "UI/Popup/Tournament/popup_instantiate_fullscreen_TourInfo_W", TourInfo + "TourInfoPopup" },
            new[] { "UI/Popup/Tournament/popup_instantiate_fullscreen_TourInfo", TourInfo + "TourInfoPopup" },
            new[] { "UI/Popup/Tournament/popup_instantiate_layout_MTT_Blinds", "RALVEREL.TournamentBlindsPopup" },
            new[] { "UI/Popup/Tournament/popup_instantiate_layout_MTT_PayOuts", "RALVEREL.TournamentPayOutMTTPopup" },
            new[] { "UI/Popup/Tournament/popup_instantiate_layout_SNG_PayOuts", "RALVEREL.TournamentPayOutSNGPopup" },
            new[] { "UI/Popup/Tournament/popup_instantiate_layer_TournamentRegistration", "RALVEREL.TournamentRegistrationPopup" },
            new[] { "UI/Popup/Tournament/popup_instantiate_layer_ReEntry", "RALVEREL.TournamentRegistrationReentryPopup" },
            new[] { "UI/Popup/Tournament/popup_instantiate_layer_ReEntry_PC", "RALVEREL.TournamentRegistrationReentryPopup" },
            new[] { "UI/Popup/OnlineSatellite/popup_instantiate_layer_Tournament_Registration_W", "RALVEREL.Satellite_Registration_Popup" },
            new[] { "UI/Popup/OnlineSatellite/popup_instantiate_layer_ReEntry_W", "RALVEREL.Satellite_ReEntry_Popup" },
            // The rows of the info tabs' lists.
            new[] { "Tournament/TourInfoDetailItem", TourInfo + "Detail.TourInfoDetailItemView" },
            new[] { "Tournament/TourInfoPlayerItem", TourInfo + "Player.TourInfoPlayerItemView_Player" },
            new[] { "Tournament/TourInfoTableItem", TourInfo + "Player.TourInfoPlayerItemView_Table" },
            new[] { "Tournament/TourInfoBlindItem", TourInfo + "Blind.TourInfoBlindItemView" },
            new[] { "Tournament/TourInfoPrizeItem", TourInfo + "Prize.TourInfoPrizeItemView" },
            new[] { "Tournament/TourInfoQualifierItem", TourInfo + "Qualifier.TourInfoQualifierItemView" },
        };

        // The info popup's tabs, in the order of TournamentPanelViewModel.PanelType (each panel is its scroll item), and
        // the prefab of each one's list rows.
        private static readonly string[][] TourInfoPanels =
        {
            new[] { "Detail.TourInfoDetailPanel", "Tournament/TourInfoDetailItem" },
            new[] { "Player.TourInfoPlayerPanel", "" },  // two lists of its own, below
            new[] { "Blind.TourInfoBlindPanel", "Tournament/TourInfoBlindItem" },
            new[] { "Prize.TourInfoPrizePanel", "Tournament/TourInfoPrizeItem" },
            new[] { "Satellite.TourInfoSatellitePanel", "" },
            new[] { "Qualifier.TourInfoQualifierPanel", "Tournament/TourInfoQualifierItem" },
        };

        private static readonly Dictionary<string, string[]> TournamentSceneFields = TourInfoFields(new Dictionary<string, string[]>
        {
            // One a TourButtonState, None to RegisterHide.
            [TourInfo + "TourInfoPopup._bottomButtons"] = new[] { "", "+GGButton", "+GGButton", "+GGButton", "", "+GGButton", "", "", "" },
            ["RALVEREL.PanelScrollItemView._panelView"] = new[] { "." },
        });

        // The tabs and their lists, in both info popups.
        private static Dictionary<string, string[]> TourInfoFields(Dictionary<string, string[]> fields)
        {
            foreach (string popup in new[] { "popup_instantiate_fullscreen_TourInfo_W", "popup_instantiate_fullscreen_TourInfo" })
            {
                fields[popup + "/_panelScroll:RALVEREL.PanelScroll._panelViews"] = TourInfoPanels.Select(p => "+" + TourInfo + p[0] + "+RALVEREL.PanelScrollItemView").ToArray();
                for (int i = 0; i < TourInfoPanels.Length; i++)
                {
                    if (TourInfoPanels[i][1] != "")
                    {
                        fields[popup + "/_panelScroll/_panelViews[" + i + "]/_scroll:RALVEREL.LoxdonOSAParam.Prefabs"] = new[] { TourInfoPanels[i][1] };
                    }
                }
                fields[popup + "/_panelScroll/_panelViews[1]/_playerPanel/_scroll:RALVEREL.LoxdonOSAParam.Prefabs"] = new[] { "Tournament/TourInfoPlayerItem" };
                fields[popup + "/_panelScroll/_panelViews[1]/_tablePanel/_scroll:RALVEREL.LoxdonOSAParam.Prefabs"] = new[] { "Tournament/TourInfoTableItem" };
            }
            return fields;
        }
    }
}
