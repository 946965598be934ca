// The start's tables for the tournament screens: the popups' prefabs, the parts and arrays their code indexes, and what
// their prefabs wire.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo
{
    public static partial class Program
    {
        private const string TourInfo = "AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.";

        // The info popup's tabs, in the order of TournamentPanelViewModel.PanelType; each is its scroll's item.
        private static readonly string[] TourInfoPanels = { "Detail.TourInfoDetailPanel", "Player.TourInfoPlayerPanel", "Blind.TourInfoBlindPanel",
            "Prize.TourInfoPrizePanel", "Satellite.TourInfoSatellitePanel", "Qualifier.TourInfoQualifierPanel" };

        private static readonly string[][] TournamentPrefabs = new[]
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
            // A tournament table's final table, prize and game result, which the table's tournament packets open.
            new[] { "UI/Popup/InGame/popup_instantiate_fullscreen_FinalTable", "RALVEREL.InGameFinalTablePopup" },
            new[] { "UI/Popup/InGame/popup_instantiate_fullscreen_FinalTable_PC", "RALVEREL.InGameFinalTablePopup" },
            new[] { "UI/Popup/Tournament/popup_instantiate_layer_TournamentPrize", "RALVEREL.TournamentPrizePopup" },
            new[] { "UI/Popup/InGame/popup_instantiate_layer_Game_Result", "RALVEREL.InGameResultPopup" },
            new[] { "UI/Popup/InGame/popup_instantiate_layer_Game_Result_PC", "RALVEREL.InGameResultPopup" },
            // The call to a tournament's table when it starts.
            new[] { "UI/Popup/popup_instantiate_layer_Top_Message_Box_W", "RALVEREL.TopMessageBoxPopup" },
            new[] { "UI/Popup/popup_instantiate_layer_Top_Message_Box", "RALVEREL.TopMessageBoxPopup" },
            // A button, and one with its label.
            new[] { "Tournament/Button", "GGButton" },
            new[] { "Tournament/LabelledButton", "GGButton", "RALVEREL.OverflowText" },
            // A row of the satellite and final-stage lists, and the rows of the info tabs' lists.
            new[] { "Tournament/SatelliteItem", "RALVEREL.SatelliteItemMain" },
            new[] { "Tournament/TourInfoDetailItem", TourInfo + "Detail.TourInfoDetailItemView" },
            new[] { "Tournament/TourInfoPlayerItem", TourInfo + "Player.TourInfoPlayerItemView_Player" },
            new[] { "Tournament/TourInfoTableItem", TourInfo + "Player.TourInfoPlayerItemView_Table" },
            new[] { "Tournament/TourInfoBlindItem", TourInfo + "Blind.TourInfoBlindItemView" },
            new[] { "Tournament/TourInfoPrizeItem", TourInfo + "Prize.TourInfoPrizeItemView" },
            new[] { "Tournament/TourInfoQualifierItem", TourInfo + "Qualifier.TourInfoQualifierItemView" },
            new[] { "Tournament/GameResultItem", "RALVEREL.InGameResultTourItem" },
            new[] { "Tournament/GameResultRingItem", "RALVEREL.InGameResultRingItem" },
            // The final table popup's panels, played one after another, and a player's row in them.
            new[] { "Tournament/FinalTablePanel", "RALVEREL.InGameFinalTablePanel" },
            new[] { "Tournament/FinalTableItem", "RALVEREL.InGameFinalTableItem" },
        }.Concat(TourInfoPanels.Select(panel => new[] { "Tournament/" + panel, TourInfo + panel, "RALVEREL.PanelScrollItemView" })).ToArray();

        private static readonly Dictionary<string, string[]> TournamentSceneFields = new Dictionary<string, string[]>
        {
            ["RALVEREL.SatellitePanel._scroll._Params.ItemPrefab"] = new[] { "Tournament/SatelliteItem" },
            [TourInfo + "TourInfoPopup._panelScroll._panelViews"] = TourInfoPanels.Select(panel => "./Tournament/" + panel).ToArray(),
            ["RALVEREL.PanelScrollItemView._panelView"] = new[] { "." },
            [TourInfo + "Detail.TourInfoDetailPanel._scroll._Params.Prefabs"] = new[] { "Tournament/TourInfoDetailItem" },
            [TourInfo + "Player.TourInfoPlayerPanel._playerPanel._scroll._Params.Prefabs"] = new[] { "Tournament/TourInfoPlayerItem" },
            [TourInfo + "Player.TourInfoPlayerPanel._tablePanel._scroll._Params.Prefabs"] = new[] { "Tournament/TourInfoTableItem" },
            [TourInfo + "Blind.TourInfoBlindPanel._scroll._Params.Prefabs"] = new[] { "Tournament/TourInfoBlindItem" },
            [TourInfo + "Prize.TourInfoPrizePanel._scroll._Params.Prefabs"] = new[] { "Tournament/TourInfoPrizeItem" },
            [TourInfo + "Qualifier.TourInfoQualifierPanel._scroll._Params.Prefabs"] = new[] { "Tournament/TourInfoQualifierItem" },
            ["RALVEREL.InGameResultTourScroll._Params.ItemPrefab"] = new[] { "Tournament/GameResultItem" },
            ["RALVEREL.InGameResultRingScroll._Params.ItemPrefab"] = new[] { "Tournament/GameResultRingItem" },
            ["RALVEREL.InGameFinalTablePopup._panels"] = new[] { "./Tournament/FinalTablePanel", "./Tournament/FinalTablePanel", "./Tournament/FinalTablePanel" },
            ["RALVEREL.InGameFinalTablePopup._delayTimes"] = new[] { "2", "5", "2" },
            ["RALVEREL.InGameFinalTableScroll._Params.ItemPrefab"] = new[] { "Tournament/FinalTableItem" },
            // The prize popup's hands: a card a slot (up to six), the spacing for two to six slots.
            ["RALVEREL.TournamentPrize_Card_Hand._card_image"] = new[] { "", "", "", "", "", "" },
            ["RALVEREL.TournamentPrize_Card_Hand._space"] = new[] { "0", "0", "0", "0", "0" },
            // A prize's currency item keeps its two colour styles (serialized parts, deeper than a blank is filled).
            ["RALVEREL.GGMultiCurrency3Item._styleNormal"] = new[] { "" },
            ["RALVEREL.GGMultiCurrency3Item._styleBrand"] = new[] { "" },
            [TourInfo + "Player.TourInfoPlayerItemView_Player._expandBackSprites"] = new[] { "", "" },
            [TourInfo + "Player.TourInfoPlayerItemView_Table._expandBackSprites"] = new[] { "", "" },
            // One a TourButtonState, None to RegisterHide.
            [TourInfo + "TourInfoPopup._bottomButtons"] = new[] { "", "./Tournament/Button", "./Tournament/Button", "./Tournament/Button", "", "./Tournament/Button", "", "", "" },
            ["RALVEREL.Satellite_Registration_Popup._confirmButton"] = new[] { "./Tournament/LabelledButton" },
            ["RALVEREL.Satellite_ReEntry_Popup._myInformationObjs"] = new[] { "", "", "" },
            ["RALVEREL.Satellite_ReEntry_Popup._reentry_my_tickets"] = new[] { "", "" },
            // The sit-and-go payout popup: its three payout types, and a column (entries, first to third place's share) a band of entries.
            ["RALVEREL.TournamentPayOutSNGPopup._toggles"] = new[] { "", "", "" },
            ["RALVEREL.TournamentPayOutSNGPopup._columns"] = new[] { "", "", "" },
            // A prize shows in the item of its kind of reward, one each.
            ["RALVEREL.GGMultiCurrency3._items"] = Enumerable.Repeat("", (int)RewardKind.max).ToArray(),
        };

        // The list's "my tournaments" check starts off and filters the list again; the arrows step through the stages. A
        // prize shows in the item of its kind. The prize tab's payout button is part of what shows only for a club's
        // tournament. The payout lists make their rows from the row the panel holds; each shows ten rows. Of the info
        // popup's bottom buttons only the one of the tournament's state shows. A game result's row holds its club in a
        // line, shown in a union's game (copies keep the prefab's).
        private static readonly Dictionary<string, Action<Component>> TournamentSceneWiring = new Dictionary<string, Action<Component>>
        {
            ["RALVEREL.SatellitePanel"] = panel =>
            {
                RALVEREL.SatellitePanel satellites = (RALVEREL.SatellitePanel)panel;
                GGCheckButton mine = Field<GGCheckButton>(panel, "_my_tournament");
                mine.InitCheck(false);
                mine.OnClick.AddListener(satellites.OnClickToggleMyTournamentFilter);
                Button[] arrows = Field<Button[]>(panel, "_stage_change_btns_");
                arrows[0].onClick.AddListener(() => satellites.OnClickStageChangeBtn(false));
                arrows[1].onClick.AddListener(() => satellites.OnClickStageChangeBtn(true));
            },
            ["RALVEREL.GGMultiCurrency3"] = prize =>
            {
                RALVEREL.GGMultiCurrency3Item[] items = Field<RALVEREL.GGMultiCurrency3Item[]>(prize, "_items");
                for (int i = 0; i < items.Length; i++)
                    items[i].CurrencySpriteType = (RewardKind)i;
            },
            [TourInfo + "Prize.TourInfoPrizePanel"] = prize =>
                Field<Button>(prize, "_payoutButton").transform.SetParent(Field<RALVEREL.GameObjectWrapper>(prize, "_payoutButtonGo").Value.transform),
            ["RALVEREL.TournamentPayOutPopup_PanelPlacePaid"] = ListRow,
            ["RALVEREL.TournamentPayOutPopup_PanelPrize"] = ListRow,
            [TourInfo + "TourInfoPopup"] = popup => Array.ForEach(Field<GameObject[]>(popup, "_bottomButtons"), button => button.SetActive(false)),
            ["RALVEREL.InGameResultTourItem"] = row => ClubLine(row, "_clubInfoText"),
            ["RALVEREL.InGameResultRingItem"] = row => ClubLine(row, "_clubNameText"),
        };

        private static void ClubLine(Component row, string text)
        {
            Transform club = Field<Text>(row, text).transform;
            if (club.parent != row.transform)
                return;
            Transform line = new GameObject("_clubLine").transform;
            line.SetParent(row.transform, false);
            club.SetParent(line, false);
        }

        private static void ListRow(Component panel)
        {
            typeof(SuperScrollView.LoopListView2).GetField("mItemPrefabDataList", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Field<SuperScrollView.LoopListView2>(panel, "_view"),
                new List<SuperScrollView.ItemPrefabConfData> { new SuperScrollView.ItemPrefabConfData { mItemPrefab = Field<Component>(panel, "_goItem").gameObject } });
            ((RectTransform)Field<SuperScrollView.LoopListView2>(panel, "_view").transform).sizeDelta = new Vector2(100f, 1000f);
        }
    }
}
