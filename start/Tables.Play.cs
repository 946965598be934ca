// The start's tables for playing at a table: the popups a seat, its buy-in and a hand open, and what their code indexes.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace AlraNo
{
    public static partial class Program
    {
        private static readonly string[][] PlayPrefabs =
        {
            new[] { "UI/Popup/popup_instantiate_layer_OptionNotice", "RALVEREL.OptionNoticePopup" },
            new[] { "Table/OptionNoticeItem", "RALVEREL.OptionNoticeInfoItemView" },
            new[] { "UI/Popup/popup_instantiate_layer_BuyIn", "RALVEREL.BuyInPopup" },
            new[] { "UI/Popup/popup_instantiate_layer_InsufficientBalance", "RALVEREL.InsufficientBalancePopup" },
            new[] { "UI/Popup/popup_instantiate_layer_TopUp", "RALVEREL.TopUpPopup" },
            new[] { "UI/Popup/popup_instantiate_layer_AutoTopUp", "RALVEREL.AutoTopUpPopup" },
            new[] { "UI/Popup/System/popup_instantiate_fullscreen_W_Auto_Top_Up", "RALVEREL.AutoTopUpPopup" },
            new[] { "Table/RingInformationItem", "RALVEREL.RingInformationItem" },
            new[] { "Table/PresetButton", "RALVEREL.ActionButton", "GGButtonEx" },
            new[] { "Table/ChipLine", "RALVEREL.GGChipsLine" },
            new[] { "Table/ChipImage", "UnityEngine.UI.Image" },
            new[] { "Table/WinEffect", "WinEffect", "UnityEngine.Animator" },
            new[] { "UI/Popup/popup_instantiate_layer_RunItMultiTime_PC", "RALVEREL.RunItMultiTimePopup" },
            new[] { "Table/RunItCompose", "RALVEREL.RunItMultiTimePopup_ComposePanel" },
            new[] { "Table/RunItConfirm", "RALVEREL.RunItMultiTimePopup_ConfirmPanel" },
            new[] { "UI/Popup/popup_instantiate_layer_AllinInsurance_PC", "RALVEREL.AllinInsurancePopup" },
            new[] { "UI/Popup/popup_instantiate_layer_AllinInsurance_opponent_PC", "RALVEREL.AllinInsuranceOpponentPopup" },
            new[] { "Table/InsuranceOuts", "SuperScrollView.LoopListViewItem2", "RALVEREL.item_AllinInsurance_CardInfo" },
            new[] { "Table/RunItBoard", "RALVEREL.RITCommunityCards", "DG.Tweening.DOTweenAnimation" },
            new[] { "Table/RunItCard", "RALVEREL.RITCommunityCard", "DG.Tweening.DOTweenAnimation" },
            new[] { "Table/WaitForBB", "GGCheckBox" },
            new[] { "Table/SqueezeFace", "UnityEngine.CanvasGroup", "UnityEngine.UI.Image" },
        };

        private static readonly Dictionary<string, string[]> PlaySceneFields = new Dictionary<string, string[]>
        {
            // A row of the option notice (call time, a table's requirements): its title and value.
            ["RALVEREL.OptionNoticePopup._layoutItemHolder._prefab"] = new[] { "Table/OptionNoticeItem" },
            // The check box to wait for the big blind (a desktop one).
            ["RALVEREL.NHPLOInputController._buttonWaitForBB"] = new[] { "./Table/WaitForBB" },
            // A row of the table's rules (run it twice, insurance, restrictions) in the ring information panel.
            ["RALVEREL.RingInformationPanel._origin"] = new[] { "Table/RingInformationItem" },
            // The desktop raise button (the action controls' third) shows no pot percentage.
            ["RALVEREL.ActionControls._btnCall._textPercent"] = new string[0],
            // The bet presets beside the raise button (four: big blinds before the flop, pot shares after).
            ["RALVEREL.PreciseControls._btnActs"] = new[] { "./Table/PresetButton", "./Table/PresetButton", "./Table/PresetButton", "./Table/PresetButton" },
            // A stack of chips: one line of chip images for each of up to four pots or bets.
            ["RALVEREL.GGChips._chipLines"] = new[] { "./Table/ChipLine", "./Table/ChipLine", "./Table/ChipLine", "./Table/ChipLine" },
            ["RALVEREL.GGChipsLine._origin"] = new[] { "Table/ChipImage" },
            // A seat's win animation, played by its animator.
            ["RALVEREL.PlayerStatusPanel._winEffect"] = new[] { "./Table/WinEffect" },
            // The raise amount typed, or set by the slider, goes to the raise button.
            ["RALVEREL.RaiseControls_PC._bet_amount_inputfield.m_OnEndEdit"] = new[] { "RALVEREL.RaiseControls_PC.OnBetInputValueChanged" },
            ["RALVEREL.RaiseControls_PC._sliderBetting.m_OnValueChanged"] = new[] { "RALVEREL.RaiseControls_PC.OnValueChangedBetSlider" },
            // The squeezed card: one paper (its front and back faces) that the flip turns.
            ["AltaLor.GGSqueeze.papers"] = new[] { "" },
            ["AltaLor.Paper.Front"] = new[] { "./Table/SqueezeFace" },
            ["AltaLor.Paper.Back"] = new[] { "./Table/SqueezeFace" },
            // Run it more times: a message, the proposer's choice and the other's answer.
            ["RALVEREL.RunItMultiTimePopup._panels"] = new[] { "", "./Table/RunItCompose", "./Table/RunItConfirm" },
            // The insurance's outs, a row of them each (the plainest: one card a row).
            ["RALVEREL.AllinInsurancePopup._item_go"] = new[] { "Table/InsuranceOuts" },
            // A seat's chips that the insurance's payout moves: a pot of chip lines, as the table's pots.
            ["RALVEREL.AIIChip._pot"] = new[] { "./Table/Pot" },
            // The boards run more times (up to three, five cards each) and their pots; a seat's bubble (centre, left, right)
            // that says who runs it.
            ["RALVEREL.RITDotweenAnimation._boards"] = new[] { "./Table/RunItBoard", "./Table/RunItBoard", "./Table/RunItBoard" },
            ["RALVEREL.RITCommunityCards._cards"] = new[] { "./Table/RunItCard", "./Table/RunItCard", "./Table/RunItCard", "./Table/RunItCard", "./Table/RunItCard" },
            ["RALVEREL.RITDotweenAnimation._chipPotsHigh"] = new[] { "", "", "" },
            ["RALVEREL.RITDotweenAnimation._chipPotsLow"] = new[] { "", "", "" },
            ["RALVEREL.PlayerSeat_ChatEmoji._chat_script"] = new[] { "", "", "" },
            // The cards a show button shows: rank and suit of each, then the two ranks alone.
            ["RALVEREL.ShowCardController._ho_img"] = new[] { "", "", "", "", "", "" },
        };

        private static readonly Dictionary<string, Action<Component>> PlaySceneWiring = new Dictionary<string, Action<Component>>
        {
            // On a desktop the raise controls' amount is the third action button's (raise, bet) to send.
            ["RALVEREL.ActionControls"] = controls => typeof(RALVEREL.RaiseControls_PC).GetField("_raise_for_pc_btn", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(Field<RALVEREL.RaiseControls_PC>(controls, "_raiseControls_pc"), Field<RALVEREL.ActionButton>(controls, "_btnCall")),
            // The hold'em show buttons, found by name: both cards, the right one, the left one.
            ["RALVEREL.ShowCardController"] = show => Array.ForEach(new[] { "ShowButton", "ShowRButton", "ShowLButton" },
                name => new GameObject(name, typeof(GGButtonEx)).transform.SetParent(Field<GameObject>(show, "_goHoldem").transform)),
            // The auto top-up's sliders count big blinds, whole ones up to the table's most buy-in (200).
            ["RALVEREL.AutoTopUpPopup"] = popup => Array.ForEach(new[] { "_set_a_slider", "_set_b_slider" }, name =>
            {
                Field<UnityEngine.UI.Slider>(popup, name).wholeNumbers = true;
                Field<UnityEngine.UI.Slider>(popup, name).maxValue = 200;
            }),
            // The ring timer waits hidden until it is played (it sets its end time as it shows).
            ["RALVEREL.FillCircleTimer"] = c => Hidden(c),
            // The insurance's list makes its rows from the outs row.
            ["RALVEREL.AllinInsurancePopup"] = popup => typeof(SuperScrollView.LoopListView2).GetField("mItemPrefabDataList", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(Field<SuperScrollView.LoopListView2>(popup, "_view"), new List<SuperScrollView.ItemPrefabConfData> { new SuperScrollView.ItemPrefabConfData { mItemPrefab = Field<GameObject>(popup, "_item_go") } }),
        };
    }
}
