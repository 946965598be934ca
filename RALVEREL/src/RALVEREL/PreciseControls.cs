/*
 * Drives four preset bet-size buttons for a poker action bar, in either pot-percentage mode or
 * big-blind-multiple mode. SetMultiPot and SetMultiBB each reload the four presets from
 * PrefsStore, turn each preset into a chip amount, and pass it to Add_Datas. Add_Datas clamps the
 * amount to the player's stack, builds the button label and appends a ButtonData to _datas.
 * SetButton then reads _datas to show, fill, and enable or disable each button against the minimum
 * bet or raise in the select command. The presets and _datas are instance state shared across
 * these calls, so each SetMulti call clears _datas before refilling it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Globalization;


namespace RALVEREL
{
    public class PreciseControls : MonoBehaviour
    {
        /// <summary>
        /// State prepared for one preset button: money is the chip amount on top of curBets after
        /// clamping to the stack, chipChanged records that clamp, and max_bet_setting records a max
        /// preset.
        /// </summary>
        public struct ButtonData
        {
            public bool isTour;
            public CoButtonFlags btnFlag;
            //표시할 데이터 + 실제 레이즈 칩.
            public ITextFormatter DispData;
            //최종 레이즈 값.
            public long money;

            public bool chipChanged;
            public bool max_bet_setting;

            public ButtonData(bool tour, CoButtonFlags flag, ITextFormatter dispData,
                long chip, bool changed, bool maxBetSetting)
            {
                isTour = tour;
                btnFlag = flag;
                DispData = dispData;
                money = chip;
                chipChanged = changed;
                max_bet_setting = maxBetSetting;
            }
        }

        /// <summary>
        /// Negative markers stored in _presetMultiBB in place of a blind count, so they cannot
        /// collide with the positive tenth-of-a-blind presets.
        /// </summary>
        public enum BetKind
        {
            none = 0,
            all_in = -1,
            pot = -2,
            max = -3
        }

        /// <summary>
        /// SetButton indexes elements 0 to 3 directly, so the array needs at least four buttons.
        /// </summary>
        [SerializeField]
        private ActionButton[] _btnActs;
        /// <summary>
        /// Twin buttons, used only when exactly four are assigned; each one is active exactly when
        /// its main button is disabled.
        /// </summary>
        [SerializeField]
        private DisableActionButton[] _disable_btnActs;

        //Multi Pot (33%, 50%, 75%, 100%)
        private List<int> _presetMultiPot = new List<int> { 33, 50, 75, 100 };
        /// <summary>
        /// Big-blind presets in tenths of a blind (20 is 2 BB) or a BetKind marker. SetMultiBB
        /// rebuilds the list on every call, and GetDispData and ChangeMinBBValue read it by button
        /// index.
        /// </summary>
        private List<int> _presetMultiBB;

        /// <summary>
        /// Add_Datas fills this in button order, so entry i drives button i in SetButton.
        /// </summary>
        List<ButtonData> _datas = new List<ButtonData>();

        private int _club_no = -1;

        /// <summary>
        /// Hides every button on load; nothing is shown until SetMultiPot or SetMultiBB reaches
        /// SetButton.
        /// </summary>
        private void Awake()
        {
            foreach (ActionButton actionItem in _btnActs)
                actionItem.gameObject.SetActive(false);

            foreach (DisableActionButton actionItem in _disable_btnActs)
                actionItem.gameObject.SetActive(false);
        }

        /// <summary>
        /// Hides the buttons again on every enable, so buttons from an earlier setup don't reappear
        /// before the next SetMulti call.
        /// </summary>
        private void OnEnable()
        {
            foreach (ActionButton actionItem in _btnActs)
                actionItem.gameObject.SetActive(false);

            foreach (DisableActionButton actionItem in _disable_btnActs)
                actionItem.gameObject.SetActive(false);
        }

        void ClearData()
        {
            _datas.Clear();
        }

        /// <summary>
        /// Returns the raise portion for pot preset index as pot times percent over 100, since the
        /// 1000f/100000f factor equals 1/100. For example, pot 1200 at 33 gives 396.
        /// </summary>
        long ChangeMaxMultiValue(TableTypeId gameType, long pot, int index)
        {
            // On short deck, a preset of 10000 returns the whole pot without rounding.
            if (PokerGameExtensions.IsShortDeckTable(gameType) && 10000 == _presetMultiPot[index])
                return pot; //max

            double result = 0;
            float fMaxBetChip = (float)pot * _presetMultiPot[index] * 1000f / 100000f;
            // When the pref exists, 0 rounds up and any other value rounds to nearest; with no
            // pref, the fraction is dropped. Pot 1001 at 33 (330.33) gives 331, 330 or 330
            // respectively.
            if (PrefsStore.HasPref("custom_bet_nearest_blind"))
            {
                if (PrefsStore.GetInt("custom_bet_nearest_blind", 0) == 0)
                    result = Math.Ceiling(fMaxBetChip);
                else
                    result = Math.Round(fMaxBetChip);
            }
            else
            {
                result = Math.Truncate(fMaxBetChip);
            }
            return (long)result;
        }

        /// <summary>
        /// The target total passed to each button is money plus curBets. A BET button is disabled
        /// when that total is below rSelect.betChip, and any other flag when it is below
        /// rSelect.raiseChip. For example, raiseChip 400 with money 250 and curBets 100 gives 350,
        /// so the button is disabled.
        /// </summary>
        void SetButton(bool isTour, TableTypeId gameType, long tableId, int clubNo, PokerPackets3.P_Select_CMD selectCmd, long bigBlind, int btnIndex, CoButtonFlags[] btnFlags, NHPLOInputController nhploInput)
        {
            int i = 0;
            // Set button(s).
            for (i = 0; i < 4; i++)
            {
                // Reset on every call so a button starts interactable; the disabled state is
                // applied afterwards through GGButtonEx.SetDisable.
                _btnActs[i].GetComponent<UnityEngine.UI.Button>().interactable = true;
                _btnActs[i].gameObject.SetActive(i < _datas.Count ? true : false);

                if (i < _datas.Count)
                {
                    bool disable = (_datas[i].btnFlag == CoButtonFlags.CO_BTN_BET
                            ? (selectCmd.rSelect.betChip > _datas[i].money + selectCmd.curBets)
                            : (selectCmd.rSelect.raiseChip > _datas[i].money + selectCmd.curBets));

                    //레이즈 할수 없는 경우에 비율 버튼에서 MAX 버튼이 존재하지 않도록 보완
                    if (PokerGameExtensions.IsShortDeckTable(gameType) && selectCmd.rSelect.maxRaiseChip < _datas[i].money + selectCmd.curBets)
                    {
                        disable = true;
                    }


                    _btnActs[i].SetButton(isTour, tableId, clubNo, selectCmd, btnIndex, btnFlags, nhploInput, _datas[i].chipChanged, _datas[i].money + selectCmd.curBets, _datas[i].DispData, _datas[i].max_bet_setting);

                    _btnActs[i].gameObject.GetComponent<GGButtonEx>().SetDisable(disable);

                    if (_disable_btnActs != null && _disable_btnActs.Length == 4)
                    {
                        _disable_btnActs[i].SetButton(isTour, tableId, clubNo, selectCmd, btnIndex, btnFlags, nhploInput, _datas[i].chipChanged, _datas[i].money + selectCmd.curBets, _datas[i].DispData, _datas[i].max_bet_setting);
                        _disable_btnActs[i].gameObject.SetActive(disable);
                    }
                }
            }
        }

        /// <summary>
        /// Clamps money to userChip, setting chipChanged when the amount reaches or exceeds the
        /// stack. It builds the label from the amount minus stakes and appends the entry. maxMoney
        /// ends as the largest clamped amount across the calls that share it.
        /// </summary>
        void Add_Datas(int index, TableTypeId gameType, bool isBB, long bigBlind, PokerPackets3.P_Select_CMD selectCmd, bool isTour, CoButtonFlags btnFlag, long pot, long money, long stakes, long curBets, bool maxBetSetting, ref long maxMoney)
        {
            bool chipChanged = false;
            if (money >= selectCmd.userChip)
            {
                chipChanged = true;
                money = selectCmd.userChip;
            }

            ITextFormatter dispData = GetDispData(index, chipChanged, gameType, isBB, selectCmd.userChip, pot, money - stakes, stakes, bigBlind, selectCmd.curBets);
            maxMoney = maxMoney < money ? money : maxMoney;
            _datas.Add(new ButtonData(isTour, btnFlag, dispData, money, chipChanged, maxBetSetting));
        }

        /// <summary>
        /// stakes is the call still owed (topStakes minus curBets), and pot is the total after
        /// making that call. Each button's money is the call plus its percent of that pot. For
        /// example, curTotalPot 300, topStakes 100 and curBets 0 give stakes 100 and pot 400, and a
        /// 50% preset then gives 200 + 100 = 300.
        /// </summary>
        public void SetMultiPot(
                long tableId, bool isTour, int clubNo, TableTypeId gameType,
                int btnIndex, CoButtonFlags[] btnFlags, PokerPackets3.P_Select_CMD selectCmd,
                long bigBlind, NHPLOInputController nhploInput)
        {
            _club_no = clubNo;

            // Stored percentages overwrite the list in place, so they remain for later calls even
            // if the pref is removed.
            for (int i = 0; i < _presetMultiPot.Count; i++)
            {
                if (PrefsStore.HasPref("custom_bet_per_value_" + i))
                {
                    _presetMultiPot[i] = PrefsStore.GetInt("custom_bet_per_value_" + i, 0);
                }
            }

            // Presets load before this check, so they update even when no buttons are assigned.
            if (_btnActs == null)
                return;

            long curStakes = selectCmd.topStakes - selectCmd.curBets;
            long curPot = selectCmd.curTotalPot + curStakes;
            ClearData();

            long maxMoney = 0;

            // A preset of 10000 is passed on as the max-bet flag.
            Add_Datas(0, gameType, false, 0, selectCmd, isTour, btnFlags[btnIndex],
                curPot, ChangeMaxMultiValue(gameType, curPot, 0) + curStakes, curStakes, selectCmd.curBets,
                _presetMultiPot[0] == 10000, ref maxMoney);

            Add_Datas(1, gameType, false, 0, selectCmd, isTour, btnFlags[btnIndex],
                curPot, ChangeMaxMultiValue(gameType, curPot, 1) + curStakes, curStakes, selectCmd.curBets,
                _presetMultiPot[1] == 10000, ref maxMoney);

            Add_Datas(2, gameType, false, 0, selectCmd, isTour, btnFlags[btnIndex],
                curPot, ChangeMaxMultiValue(gameType, curPot, 2) + curStakes, curStakes, selectCmd.curBets,
                _presetMultiPot[2] == 10000, ref maxMoney);

            Add_Datas(3, gameType, false, 0, selectCmd, isTour, btnFlags[btnIndex],
                curPot, ChangeMaxMultiValue(gameType, curPot, 3) + curStakes, curStakes, selectCmd.curBets,
                _presetMultiPot[3] == 10000, ref maxMoney);

            SetButton(isTour, gameType, tableId, _club_no, selectCmd, bigBlind, btnIndex, btnFlags, nhploInput);
        }

        /// <summary>
        /// Presets are total bet sizes in tenths of a blind, so the amount handed on is that total
        /// minus curBets, which SetButton adds back. Hold'em and six-plus start with 2, 3, 4 BB and
        /// Pot; other variants start with 2, 2.5, 3 BB and Pot.
        /// </summary>
        public void SetMultiBB(long tableId, bool isTour, int clubNo, TableTypeId gameType, int btnIndex, CoButtonFlags[] btnFlags, PokerPackets3.P_Select_CMD selectCmd, long bigBlind, NHPLOInputController nhploInput)
        {
            _club_no = clubNo;
            if (GameVariant2.Holdem == PokerGameExtensions.GetVariant(gameType) || GameVariant2.SixPlusHo == PokerGameExtensions.GetVariant(gameType))
            {
                _presetMultiBB = new List<int> { 20, 30, 40, (int)BetKind.pot };
            }
            else
                _presetMultiBB = new List<int> { 20, 25, 30, (int)BetKind.pot };

            for (int i = 0; i < _presetMultiBB.Count; i++)
            {
                if (PrefsStore.HasPref("custom_bet_bb_value_" + i))
                {
                    int iSetValue = PrefsStore.GetInt("custom_bet_bb_value_" + i, 0);

                    // A stored 1000 means Pot. A stored 2000 means max only in Hold'em or six-plus
                    // and becomes Pot elsewhere. Any other value is kept as is, so a stored -1
                    // matches all_in.
                    if (1000 == iSetValue)
                        _presetMultiBB[i] = (int)BetKind.pot;
                    else if (2000 == iSetValue)
                    {
                        if (GameVariant2.Holdem == PokerGameExtensions.GetVariant(gameType) || GameVariant2.SixPlusHo == PokerGameExtensions.GetVariant(gameType))
                        {
                            _presetMultiBB[i] = (int)BetKind.max;
                        }
                        else
                            _presetMultiBB[i] = (int)BetKind.pot;
                    }
                    else
                        _presetMultiBB[i] = iSetValue;
                }
            }

            if (_btnActs == null)
                return;

            long curStakes = selectCmd.topStakes - selectCmd.curBets;
            long curPot = selectCmd.curTotalPot + curStakes;

            ClearData();

            long maxMoney = 0;

            // Pot and stakes are passed as 0, so the label amount is the whole money value.
            Add_Datas(0, gameType, true, bigBlind, selectCmd, isTour, btnFlags[btnIndex],
                0, ChangeMinBBValue(bigBlind, curPot, selectCmd.rSelect.maxRaiseChip, curStakes, selectCmd.curBets, 0), 0, 0,
                _presetMultiBB[0] == (int)BetKind.max, ref maxMoney);

            Add_Datas(1, gameType, true, bigBlind, selectCmd, isTour, btnFlags[btnIndex],
                0, ChangeMinBBValue(bigBlind, curPot, selectCmd.rSelect.maxRaiseChip, curStakes, selectCmd.curBets, 1), 0, 0,
                _presetMultiBB[1] == (int)BetKind.max, ref maxMoney);

            Add_Datas(2, gameType, true, bigBlind, selectCmd, isTour, btnFlags[btnIndex],
                0, ChangeMinBBValue(bigBlind, curPot, selectCmd.rSelect.maxRaiseChip, curStakes, selectCmd.curBets, 2), 0, 0,
                _presetMultiBB[2] == (int)BetKind.max, ref maxMoney);

            Add_Datas(3, gameType, true, bigBlind, selectCmd, isTour, btnFlags[btnIndex],
                0, ChangeMinBBValue(bigBlind, curPot, selectCmd.rSelect.maxRaiseChip, curStakes, selectCmd.curBets, 3), 0, 0,
                _presetMultiBB[3] == (int)BetKind.max, ref maxMoney);

            SetButton(isTour, gameType, tableId, _club_no, selectCmd, bigBlind, btnIndex, btnFlags, nhploInput);
        }

        /// <summary>
        /// BB presets show "Pot", "All-In" (or "Pot" on short deck), or the preset divided by ten
        /// in invariant culture, so 25 shows "2.5". Pot presets show "N%", except a short-deck 100%
        /// preset that was not clamped to the stack, which shows "Pot".
        /// </summary>
        ITextFormatter GetDispData(int index, bool chipChanged, TableTypeId gameType, bool isBB, long userChip, long pot, long raiseChip, long stakes, long bigBlind, long curBets)
        {
            bool IsShortDeckType = PokerGameExtensions.IsShortDeckTable(gameType);
            if (chipChanged == false)
            {
                if (isBB)
                {
                    if (_presetMultiBB[index] == (int)BetKind.pot)
                        return new TextFitStyle("Pot");

                    else if (_presetMultiBB[index] == (int)BetKind.all_in)
                        return new TextFitStyle((IsShortDeckType) ? "Pot" : "All-In");

                    return new TextFitStyle((_presetMultiBB[index] / 10f).ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    if (IsShortDeckType && _presetMultiPot[index] == 100)
                        return new TextFitStyle("Pot");
                    else
                        return new TextFitStyle($"{_presetMultiPot[index]}%");
                }

            }
            else
            {
                if (isBB)
                {
                    if (_presetMultiBB[index] == (int)BetKind.pot)
                        return new TextFitStyle("Pot");

                    else if (_presetMultiBB[index] == (int)BetKind.all_in)
                        return new TextFitStyle((IsShortDeckType) ? "Pot" : "All-In");

                    return new TextFitStyle((_presetMultiBB[index] / 10f).ToString(CultureInfo.InvariantCulture));
                }
                else
                {
                    return new TextFitStyle($"{_presetMultiPot[index]}%");
                }
            }
        }

        /// <summary>
        /// Pot returns pot + stakes; the pot passed in already includes the call, so curTotalPot
        /// 300 with stakes 100 gives 400 + 100 = 500. All-in and max give maxRaiseChip - curBets.
        /// Otherwise, bigBlind 100, preset 25 and curBets 50 give 100*25/10 - 50 = 200, and the
        /// integer division truncates.
        /// </summary>
        long ChangeMinBBValue(long bigBlind, long pot, long maxRaiseChip, long stakes, long curBets, int index)
        {
            if (_presetMultiBB[index] == (int)BetKind.pot)
            {
                return pot + stakes;
            }
            else if (_presetMultiBB[index] == (int)BetKind.all_in ||
                     _presetMultiBB[index] == (int)BetKind.max)
            {
                return maxRaiseChip - curBets;
            }

            return bigBlind * _presetMultiBB[index] / 10 - curBets;
        }
    }
}
