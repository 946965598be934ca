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
            new[] { "UI/Popup/popup_instantiate_layer_BuyIn", "RALVEREL.BuyInPopup" },
            new[] { "UI/Popup/popup_instantiate_layer_InsufficientBalance", "RALVEREL.InsufficientBalancePopup" },
            new[] { "UI/Popup/popup_instantiate_layer_TopUp", "RALVEREL.TopUpPopup" },
            new[] { "UI/Popup/popup_instantiate_layer_AutoTopUp", "RALVEREL.AutoTopUpPopup" },
            new[] { "Table/RingInformationItem", "RALVEREL.RingInformationItem" },
            new[] { "Table/PresetButton", "RALVEREL.ActionButton", "GGButtonEx" },
            new[] { "Table/ChipLine", "RALVEREL.GGChipsLine" },
            new[] { "Table/ChipImage", "UnityEngine.UI.Image" },
            new[] { "Table/WinEffect", "WinEffect", "UnityEngine.Animator" },
        };

        private static readonly Dictionary<string, string[]> PlaySceneFields = new Dictionary<string, string[]>
        {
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
        };

        private static readonly Dictionary<string, Action<Component>> PlaySceneWiring = new Dictionary<string, Action<Component>>
        {
            // On a desktop the raise controls' amount is the third action button's (raise, bet) to send.
            ["RALVEREL.ActionControls"] = controls => typeof(RALVEREL.RaiseControls_PC).GetField("_raise_for_pc_btn", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(Field<RALVEREL.RaiseControls_PC>(controls, "_raiseControls_pc"), Field<RALVEREL.ActionButton>(controls, "_btnCall")),
        };
    }
}
