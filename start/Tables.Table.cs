// The start's tables for a table window: the table prefabs GameTableMonoFactory builds a table from, the seat
// places of each table size (a group per TableSize, the player's own seat first) and what the table's scene wires.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AlraNo
{
    public static partial class Program
    {
        private static readonly string[][] TablePrefabs =
        {
            new[] { "Table/HoldemGameTable", "RALVEREL.HoldemGameTable" },
            new[] { "Table/SlotCasinoGameTable", "RALVEREL.SlotCasinoGameTable" },
            new[] { "Table/PlayerSeat", "RALVEREL.PlayerSeat" },
            new[] { "Table/ChatEmoji", "RALVEREL.PlayerSeat_ChatEmoji" },
            new[] { "Table/DealerMark" },
            new[] { "Table/Chip", "RALVEREL.GGChips" },
            new[] { "Table/Pot", "RALVEREL.ChipPot" },
            new[] { "Table/ToolTip", "RALVEREL.ToolTipSitout" },
            new[] { "Table/SmartHUDBox", "RALVEREL.SmartHUDOpponentBoxView" },
            new[] { "Table/RabbitHunt", "RALVEREL.RabbitHunt" },
            new[] { "Table/CallTime", "RALVEREL.PlayerSeat_CallTime" },
            new[] { "Table/BBJCurrencyCharacter", "RALVEREL.BBJCurrencyCharacter" },
            new[] { "Table/InputController", "RALVEREL.NHPLOInputController" },
            new[] { "Table/Board/0", "RALVEREL.Board", "_index=0" },
            new[] { "Table/Board/1", "RALVEREL.Board", "_index=1" },
            new[] { "Table/Seats/HeadsUp", "RALVEREL.SeatLocationGroup", "RingType=HeadsUp" },
            new[] { "Table/Seats/ThreeMax", "RALVEREL.SeatLocationGroup", "RingType=ThreeMax" },
            new[] { "Table/Seats/FourMax", "RALVEREL.SeatLocationGroup", "RingType=FourMax" },
            new[] { "Table/Seats/FiveMax", "RALVEREL.SeatLocationGroup", "RingType=FiveMax" },
            new[] { "Table/Seats/SixMax", "RALVEREL.SeatLocationGroup", "RingType=SixMax" },
            new[] { "Table/Seats/SevenMax", "RALVEREL.SeatLocationGroup", "RingType=SevenMax" },
            new[] { "Table/Seats/EightMax", "RALVEREL.SeatLocationGroup", "RingType=EightMax" },
            new[] { "Table/Seats/FullRing", "RALVEREL.SeatLocationGroup", "RingType=FullRing" },
            new[] { "Table/Seat/0", "RALVEREL.SeatLocation", "Mine=true" },
            new[] { "Table/Seat/1", "RALVEREL.SeatLocation" },
            new[] { "Table/Seat/2", "RALVEREL.SeatLocation" },
            new[] { "Table/Seat/3", "RALVEREL.SeatLocation" },
            new[] { "Table/Seat/4", "RALVEREL.SeatLocation" },
            new[] { "Table/Seat/5", "RALVEREL.SeatLocation" },
            new[] { "Table/Seat/6", "RALVEREL.SeatLocation" },
            new[] { "Table/Seat/7", "RALVEREL.SeatLocation" },
            new[] { "Table/Seat/8", "RALVEREL.SeatLocation" },
            new[] { "Table/LoadingBg", "UnityEngine.UI.Image" },
            new[] { "Table/LabelPercent", "UnityEngine.UI.Text" },
        };

        private static readonly Dictionary<string, string[]> TableSceneFields = new Dictionary<string, string[]>
        {
            ["RALVEREL.GameTableMonoFactory._holdem.Horizontal"] = new[] { "Table/HoldemGameTable" },
            ["RALVEREL.GameTableMonoFactory._holdem.Vertical"] = new[] { "Table/HoldemGameTable" },
            ["RALVEREL.GameTableMonoFactory._slotCasino.Horizontal"] = new[] { "Table/SlotCasinoGameTable" },
            ["RALVEREL.GameTableMonoFactory._slotCasino.Vertical"] = new[] { "Table/SlotCasinoGameTable" },
            ["RALVEREL.SeatLocationTable.Groups"] = new[] { "./Table/Seats/HeadsUp", "./Table/Seats/ThreeMax", "./Table/Seats/FourMax",
                "./Table/Seats/FiveMax", "./Table/Seats/SixMax", "./Table/Seats/SevenMax", "./Table/Seats/EightMax", "./Table/Seats/FullRing" },
            ["RALVEREL.SeatLocationGroup._settings"] = new[] { "./Table/Seat/0", "./Table/Seat/1", "./Table/Seat/2", "./Table/Seat/3", "./Table/Seat/4",
                "./Table/Seat/5", "./Table/Seat/6", "./Table/Seat/7", "./Table/Seat/8" },
            // The table's prefabs asset: what it builds for each seat, chip, pot and mark; the pot places (main and side pots).
            ["RALVEREL.HoldemGameTable._gamePrefab"] = new[] { "Table/GamePrefab" },
            ["RALVEREL.GamePrefab.PlayerSeat"] = new[] { "Table/PlayerSeat" },
            ["RALVEREL.GamePrefab.ChatEmoji"] = new[] { "Table/ChatEmoji" },
            ["RALVEREL.GamePrefab.DealerMark"] = new[] { "Table/DealerMark" },
            ["RALVEREL.GamePrefab.Chip"] = new[] { "Table/Chip" },
            ["RALVEREL.GamePrefab.Pot"] = new[] { "Table/Pot" },
            ["RALVEREL.GamePrefab.ToolTip"] = new[] { "Table/ToolTip" },
            ["RALVEREL.GamePrefab.SmartHUDBox"] = new[] { "Table/SmartHUDBox" },
            ["RALVEREL.GamePrefab.RabitHunt"] = new[] { "Table/RabbitHunt" },
            ["RALVEREL.GamePrefab.CallTime"] = new[] { "Table/CallTime" },
            // The betting controls, with the parts shown in and out of a hand; the two boards of community cards.
            ["RALVEREL.HoldemGameTable._inputController"] = new[] { "./Table/InputController" },
            ["RALVEREL.Boards._boards"] = new[] { "./Table/Board/0", "./Table/Board/1" },
            ["RALVEREL.Board._cards"] = new[] { "", "", "", "", "" },
            ["RALVEREL.Board._paths"] = new[] { "", "", "", "", "" },
            ["RALVEREL.BBJCurrency._currencyCharacterPrefab"] = new[] { "Table/BBJCurrencyCharacter" },
            // A seat's hole cards (up to six) and their places for two, four, five and six cards.
            ["RALVEREL.PlayerHoleCards._holeCard"] = new[] { "", "", "", "", "", "" },
            ["RALVEREL.PlayerHoleCards._cards2"] = new[] { "", "" },
            ["RALVEREL.PlayerHoleCards._cards4"] = new[] { "", "", "", "" },
            ["RALVEREL.PlayerHoleCards._cards5"] = new[] { "", "", "", "", "" },
            ["RALVEREL.PlayerHoleCards._cards6"] = new[] { "", "", "", "", "", "" },
            ["RALVEREL.AIIDotweenAnimation._aiiChips"] = new[] { "", "", "", "", "", "", "", "", "" },
            ["RALVEREL.PotLocation._rectTransforms"] = new[] { "", "", "", "", "", "", "", "", "" },
            // The throwables' settings asset: its two groups (thrown, received), no items.
            ["RALVEREL.Splash.SplashSystemBehaviour.setting"] = new[] { "Table/SplashSetting" },
            ["RALVEREL.Splash.SplashSettingObject.settingGroups"] = new[] { "", "" },
            // The loading cover's background, whose image it tints.
            ["RALVEREL.GameLoadingController._bg_obj"] = new[] { "./Table/LoadingBg" },
            // The raise slider's label of the pot share it raises.
            ["RALVEREL.RaiseControls._goLabelPercent"] = new[] { "./Table/LabelPercent" },
        };

        private static readonly Dictionary<string, Action<Component>> TableSceneWiring = new Dictionary<string, Action<Component>>
        {
            // The betting controls' parts shown in and out of a hand, which it finds by name.
            ["RALVEREL.NHPLOInputController"] = controls =>
            {
                new GameObject("InPlay").transform.SetParent(controls.transform, false);
                new GameObject("NoPlay").transform.SetParent(controls.transform, false);
                // The wait-for-big-blind check box sends the player's choice.
                Field<GameObject>(controls, "_buttonWaitForBB").GetComponent<GGCheckBox>().OnClick.AddListener(((RALVEREL.NHPLOInputController)controls).OnClickWaitForBB);
            },
            // The tournament status bar's expanded layout shows only while the pointer is over the bar (its LateUpdate).
            ["RALVEREL.GameStatusTournamentExpanded"] = expanded => expanded.gameObject.SetActive(false),
            // The sit-out and straddle boxes show only from the window's own seat (BtnSitout.DispBtn, BtnStraddle.InitData).
            ["RALVEREL.BtnSitout"] = sitout => Field<UnityEngine.UI.Toggle>(sitout, "_check_box").gameObject.SetActive(false),
            ["Game.UI.BtnStraddle"] = straddle => straddle.gameObject.SetActive(false),
            // A seat's player (avatar, name and chips) stands within its play state, which an emptied seat hides.
            ["RALVEREL.PlayerSeat"] = seat => Under(seat, "_goPlayState", "_avatarUi", "_playerStatusPanel"),
        };
    }
}
