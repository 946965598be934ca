/*
 * Builds a scrolling, per-street hand history view from recorded hand actions, using pooled UI
 * rows. SetDisp is the entry point. It resets the view, releases the rows shown last time, then
 * walks every record of every street through HH_turn_action_Use. That method runs three steps.
 * GetCacheItem turns a record into a HistoryItemData with labels, formatted chip text, a prefab
 * type and seat details. MakeItemObj takes a row of that type from the street's pool and parents
 * it. SetItemObj fills the row's view component. Rows that are released but not reused are
 * deactivated after the pass, and the layout is rebuilt one frame later.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Pool;

namespace RALVEREL
{
    /// <summary>
    /// Needs _hhPrefab, _sub_panel_obj, _scroll and _fitter assigned in the inspector. Awake reads
    /// _hhPrefab at once, and SetDisp and the item steps use the other three.
    /// </summary>
    public class InGameHandHistoryScroll : MonoBehaviour
    {
        /// <summary>
        /// Badge image chosen by GetUserPosInfo. There are only four badges, so every position from
        /// UTG through CO shares Co and is told apart by its text label.
        /// </summary>
        public enum SeatPositionBadge : int
        {
            Btn = 0,
            Bb = 1,
            Sb = 2,
            Co = 3,
        }        

        /// <summary>
        /// Result of GetCacheItem for one record, consumed by MakeItemObj and SetItemObj. The
        /// meaning of intParam1 and intParam2 depends on prefabType. Summary rows pass both to the
        /// summary view. Splash rows keep the item sub code in intParam1. Card all-in rows set 1 or
        /// 2 for single or double board.
        /// </summary>
        private class HistoryItemData
        {
            public string action1 = string.Empty;
            public string action2 = string.Empty;
            public int intParam1;
            /// <summary>
            /// -1 means no value. win_info rows set it from Text4 only when Text4 is not blank.
            /// </summary>
            public int intParam2 = -1;
            public TableActionType prefabType = TableActionType.none;
            /// <summary>
            /// -1 when the record's SubCode1 does not map to a seat. userData then stays null and
            /// the position fields keep their defaults.
            /// </summary>
            public int seatIdx;
            public bool isMine;
            public SeatPositionBadge positionImg;
            public string positionName = string.Empty;
            public PlayerSeatState userData;
            /// <summary>
            /// When valid, this replaces the street panel as the parent of the row. Only BBJ
            /// records set it, to the BBJ group's ItemParent.
            /// </summary>
            public Transform itemParent;
        }

        /// <summary>
        /// Bundle of one player's display fields: ownership flag, avatar, membership, position
        /// label and badge, and nickname.
        /// </summary>
        public class HistoryPlayerInfo
        {
            public bool IsMine;
            public PokerPackets.P_AVATAR Avatar;
            public TicketTier Membership;
            public string PositionString;
            public SeatPositionBadge PositionImage;
            public string NickName;
        }
        [SerializeField]
        public HHActPrefab _hhPrefab;
        [SerializeField]
        private GameObject[] _sub_panel_obj;
        [SerializeField]
        private ScrollRect _scroll;
        [SerializeField]
        private ContentSizeFitter _fitter;
        /// <summary>
        /// _isTour, _clubNo and _gameType are set by SetDisp before any record is processed. Chip
        /// formatting reads the first two, and the SixPlusHo label and prefab choices read the game
        /// type.
        /// </summary>
        private bool _isTour = false;
        private int _clubNo = -1;
        private GameVariant2 _gameType;
        /// <summary>
        /// One dictionary per street index, five in all. Each maps a prefab type to its own pool,
        /// so the same row type has separate instances per street. A street index of 5 or more
        /// would throw when the list is indexed.
        /// </summary>
        private readonly List<Dictionary<TableActionType, UnityEngine.Pool.ObjectPool<IPoolable>>> _itemPools
            = new List<Dictionary<TableActionType, UnityEngine.Pool.ObjectPool<IPoolable>>>();
        /// <summary>
        /// Every item taken out for the current display, including the BBJ group. The next SetDisp
        /// releases them all and clears the list.
        /// </summary>
        private List<IPoolable> _pooled = new List<IPoolable>();
        /// <summary>
        /// Cached BBJ group for the current display. SetDisp nulls it, so the next BBJ record makes
        /// the BbjGroup property take a fresh one.
        /// </summary>
        private InGameHandHistoryItemBBJGroup _bbjGroup;


        /// <summary>
        /// Creates the pools. The create callback instantiates the prefab and binds its IPoolable
        /// to the pool it came from, so Release returns it there. The get callback restores scale
        /// and reactivates the object. The release callback only shrinks the object to zero scale,
        /// leaving it active and parented. SetDisp later deactivates the ones not reused in a pass.
        /// </summary>
        private void Awake()
        {                   
            // Five street slots. This must cover every street index SetDisp passes, because both
            // _itemPools[street] and _sub_panel_obj[street] are indexed directly.
            for (int loop = 0; loop < 5; loop++)
            {
                Dictionary<TableActionType, UnityEngine.Pool.ObjectPool<IPoolable>> dictPools = new Dictionary<TableActionType, UnityEngine.Pool.ObjectPool<IPoolable>>();
                _itemPools.Add(dictPools);
                var items = _hhPrefab.Prefabs;
                for (int loop2 = 0; loop2 < items.Length; loop2++)
                {
                    var pair = items[loop2];
                    var prefab = pair.Second;
                    // Invalid prefabs get no pool. MakeItemObj then finds no key for that type and
                    // drops records that need it.
                    if (!UnityExtensions.IsValid(prefab))
                        continue;

                    // If Prefabs lists one type twice, the later pair replaces the earlier pool
                    // for that street.
                    dictPools[pair.First] = new UnityEngine.Pool.ObjectPool<IPoolable>(
                        () =>
                        {
                            // dictPools and pair are declared inside their loops, so each closure
                            // captures the dictionary and pair of its own iteration. The pool it
                            // binds to is the one stored under this type for this street.
                            IPoolable comp = GameObject.Instantiate(prefab).GetComponent<IPoolable>();
                            // Only instances whose prefab carries an IPoolable component get bound
                            // to the pool.
                            if (comp != null)
                                comp.SetPool(dictPools[pair.First]);
                            return comp;
                        },
                        item =>
                        {
                            // Scale goes back to one because release only zeroes it. An object
                            // that SetDisp deactivated earlier is switched back on below.
                            item.transform.localScale = Vector3.one;
                            if (!item.transform.gameObject.activeSelf)
                                item.transform.gameObject.SetActive(true);
                        },
                        item => { item.transform.localScale = Vector3.zero; });
                }
            }
        }

        /// <summary>
        /// Processes one record through the three steps. Any step that returns false skips the
        /// record silently, so unsupported log codes, missing seats and rejected prefab types
        /// simply produce no row.
        /// </summary>
        private void HH_turn_action_Use(ActionCollection records, int street, int hhIdx, HandHistoryLoader handParms)
        {
            HistoryItemData ci;
            IPoolable itemObj;
            if (!GetCacheItem(records, street, hhIdx, handParms, out ci))
                return;

            if (!MakeItemObj(street, ci, out itemObj))
                return;

            // SetItemObj gets only the transform and looks up the view component it needs from it.
            SetItemObj(records, street, hhIdx, handParms, ci, itemObj.transform);
        }

        /// <summary>
        /// Reads records[hhIdx], picks localized labels, chip text and a prefab type by logCode,
        /// then resolves the acting seat. It returns false for unknown codes and for some filtered
        /// cases. A true result can still carry prefab type none, as with the SixPlusHo big blind
        /// or rit_hand_count_info, and MakeItemObj then rejects it.
        /// </summary>
        private bool GetCacheItem(ActionCollection records, int street, int hhIdx, HandHistoryLoader handParms, out HistoryItemData retCi)
        {
            retCi = null;
            var recInfo = records[hhIdx];
            // myNo decides isMine for the acting seat. currLang only changes the label order of
            // the insurance rows.
            var myNo = Singleton2<UserAccount>.Instance.GetUserNo();
            var currLang = Singleton2<LocalizationManager>.Instance.GetSelectedLanguage();

            string action1 = string.Empty;
            string action2 = string.Empty;
            int intParam = 0;
            int intParam2 = -1;
            TableActionType prefabType = TableActionType.none;
            // These defaults stay in place when the record has no seat or GetUserPosInfo does not
            // recognize the position: the Btn badge and an empty label.
            SeatPositionBadge positionImgType = SeatPositionBadge.Btn;
            string positionName = string.Empty;
            var itemParent = default(Transform);
            switch (recInfo.HandData.logCode)
            {
                case PokerMessageType.small_blind_info:
                    {
                        // In SixPlusHo the small blind record is labelled with label_btb instead
                        // of the SB blind label.
                        if (_gameType == GameVariant2.SixPlusHo)
                        {
                            action1 = Singleton2<LocalizationManager>.Instance.Translate("label_btb");
                        }
                        else
                        {
                            action1 = Singleton2<LocalizationManager>.Instance.Translate("label_blinds_sb");
                        }
                        // Text1 is parsed as a long, giving 0 on failure, then formatted for
                        // tournament or club mode.
                        action2 = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(recInfo.HandData.Text1));
                        // Text3 equal to "1" marks the blind as all-in and switches to the allin
                        // prefab. Any other value gives the blind prefab.
                        prefabType = recInfo.HandData.Text3 == "1" ? TableActionType.allin : TableActionType.blind;
                        break;
                    }
                case PokerMessageType.big_blind_info:
                    {
                        // SixPlusHo big blind records keep prefab type none, so no row is made for
                        // them.
                        if (_gameType == GameVariant2.SixPlusHo)
                        {
                            prefabType = TableActionType.none;
                        }
                        else
                        {
                            action1 = Singleton2<LocalizationManager>.Instance.Translate("label_blinds_bb");
                            action2 = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(recInfo.HandData.Text1));
                            prefabType = recInfo.HandData.Text3 == "1" ? TableActionType.allin : TableActionType.blind;
                        }
                        break;
                    }
                // Same labels, amount and prefab rule as the small blind case.
                case PokerMessageType.button_blind_info:
                    {
                        if (_gameType == GameVariant2.SixPlusHo)
                        {
                            action1 = Singleton2<LocalizationManager>.Instance.Translate("label_btb");
                        }
                        else
                        {
                            action1 = Singleton2<LocalizationManager>.Instance.Translate("label_blinds_sb");
                        }
                        action2 = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(recInfo.HandData.Text1));
                        prefabType = recInfo.HandData.Text3 == "1" ? TableActionType.allin : TableActionType.blind;
                        break;
                    }
                case PokerMessageType.ante_all_info:
                    {
                        action1 = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_ante");
                        // The shown ante is Text1 times Text2. For example, "100" and "6" give 600
                        // before formatting. If either field fails to parse, the total is 0.
                        action2 = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(recInfo.HandData.Text1) * NumberFormatting.ParseIntOrZero(recInfo.HandData.Text2));
                        prefabType = TableActionType.ante;
                        break;
                    }
                case PokerMessageType.ante_allin_info:
                    {
                        action1 = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_ante_allin");
                        action2 = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(recInfo.HandData.Text1));
                        prefabType = TableActionType.allin;
                        break;
                    }
                case PokerMessageType.post_blind_info:
                    {
                        action1 = Singleton2<LocalizationManager>.Instance.Translate("label_hh_post");
                        action2 = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(recInfo.HandData.Text1));
                        prefabType = recInfo.HandData.Text3 == "1" ? TableActionType.allin : TableActionType.blind;
                        break;
                    }
                case PokerMessageType.dead_blind_info:
                    {
                        action1 = Singleton2<LocalizationManager>.Instance.Translate("label_hh_dead");
                        action2 = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(recInfo.HandData.Text1));
                        prefabType = recInfo.HandData.Text3 == "1" ? TableActionType.allin : TableActionType.blind;
                        break;
                    }

                #region Money Action
                // The chip amount comes from Text1 here. Raise and all-in raise read Text2
                // instead.
                case PokerMessageType.bet_bet_info:
                    {
                        action1 = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_bet");
                        action2 = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(recInfo.HandData.Text1));
                        prefabType = TableActionType.money_action;
                        break;
                    }
                case PokerMessageType.bet_call_info:
                    {
                        action1 = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_call");
                        action2 = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(recInfo.HandData.Text1));
                        // Calls use the blind prefab. SetItemObj fills it through the same Action
                        // component and call as the other blind rows.
                        prefabType = TableActionType.blind;
                        break;
                    }
                case PokerMessageType.bet_raise_info:
                    {
                        action1 = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_raise");
                        // The raise amount is read from Text2, not Text1.
                        action2 = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(recInfo.HandData.Text2));
                        prefabType = TableActionType.money_action;
                        break;
                    }
                case PokerMessageType.bet_allin_raise_info:
                    {
                        action1 = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_raise");
                        // Same label and Text2 amount as a raise, but shown with the allin prefab.
                        action2 = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(recInfo.HandData.Text2));
                        prefabType = TableActionType.allin;
                        break;
                    }
                case PokerMessageType.bet_allin_info:
                    {
                        long option = 0;
                        // The bet label is used only when Options exists and its first entry
                        // parses to 0. For example, "0" gives bet. A missing options list, an
                        // unparsable entry or a value such as "500" gives call.
                        if (recInfo.ExistOptions && long.TryParse(recInfo.Options[0], out option) && option == 0)
                        {
                            action1 = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_bet");
                        }
                        else
                        {
                            action1 = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_call");
                        }
                        action2 = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(recInfo.HandData.Text1));
                        prefabType = TableActionType.allin;
                        break;
                    }
                case PokerMessageType.bet_check_info:
                    {
                        // Check and fold carry no amount, so action2 stays empty.
                        action1 = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_chreck");
                        prefabType = TableActionType.action;
                        break;
                    }
                case PokerMessageType.bet_fold_info:
                    {
                        action1 = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_fold");
                        prefabType = TableActionType.action;
                        break;
                    }
                case PokerMessageType.buy_insurance:
                    {
                        // Spanish puts the accepted or declined text first and the insurance label
                        // second. Other languages use the reverse order.
                        if (currLang == LanguageCode.spanish)
                        {
                            action1 = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_insurance_accepted");
                            action2 = Singleton2<LocalizationManager>.Instance.Translate("label_admin_insurance");
                        }
                        else
                        {
                            action1 = Singleton2<LocalizationManager>.Instance.Translate("label_admin_insurance");
                            action2 = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_insurance_accepted");
                        }
                        prefabType = TableActionType.insurance;
                        break;
                    }
                case PokerMessageType.buy_insurance_cancel:
                    {
                        if (currLang == LanguageCode.spanish)
                        {
                            action1 = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_insurance_declined");
                            action2 = Singleton2<LocalizationManager>.Instance.Translate("label_admin_insurance");
                        }
                        else
                        {
                            action1 = Singleton2<LocalizationManager>.Instance.Translate("label_admin_insurance");
                            action2 = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_insurance_declined");
                        }
                        prefabType = TableActionType.insurance;
                        break;
                    }
                #endregion

                case PokerMessageType.show_card_info:
                    {
                        // Only show records whose Text2 parses to 0 become rows. An unparsable
                        // Text2 also parses to 0 and is kept.
                        if (NumberFormatting.ParseIntOrZero(recInfo.HandData.Text2) != 0)
                            return false;

                        // The game type picks the prefab sized for that variant's hole card count.
                        // Game types not listed leave prefab type none and the record is dropped.
                        switch (handParms.Table.GameType)
                        {
                            case GameVariant2.Holdem:
                            case GameVariant2.SixPlusHo:
                                prefabType = TableActionType.card_show;
                                break;
                            case GameVariant2.Omaha4:
                            case GameVariant2.Omaha4HL:
                                prefabType = TableActionType.card_show_PLO;
                                break;
                            case GameVariant2.Omaha5:
                            case GameVariant2.Omaha5HL:
                                prefabType = TableActionType.card_show_PLO5;
                                break;
                            case GameVariant2.Omaha6:
                            case GameVariant2.Omaha6HL:
                                prefabType = TableActionType.card_show_PLO6;
                                break;
                        }
                        break;
                    }

                case PokerMessageType.allin_prob_info:
                    {
                        // Marks a single-board all-in. The double-board case sets 2. SetItemObj
                        // tells the two apart by logCode.
                        intParam = 1;

                        switch (handParms.Table.GameType)
                        {
                            case GameVariant2.Holdem:
                            case GameVariant2.SixPlusHo:
                                prefabType = TableActionType.card_allin;
                                break;
                            case GameVariant2.Omaha4:
                            case GameVariant2.Omaha4HL:
                                prefabType = TableActionType.card_allin_PLO;
                                break;
                            case GameVariant2.Omaha5:
                            case GameVariant2.Omaha5HL:
                                prefabType = TableActionType.card_allin_PLO5;
                                break;
                            case GameVariant2.Omaha6:
                            case GameVariant2.Omaha6HL:
                                prefabType = TableActionType.card_allin_PLO6;
                                break;
                        }
                        break;
                    }
                case PokerMessageType.aii_payout_info:
                    {
                        action1 = Singleton2<LocalizationManager>.Instance.Translate("label_admin_insurance");
                        // The insurance payout amount comes from Text3.
                        action2 = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(recInfo.HandData.Text3));
                        prefabType = TableActionType.insurance;
                        break;
                    }
                case PokerMessageType.win_info:
                    {
                        // A win record with no card text in Text1 is skipped.
                        if (string.IsNullOrEmpty(recInfo.HandData.Text1))
                            return false;
                        
                        // Non hi-lo games use summary with intParam 0. Hi-lo games use the scoop
                        // prefab with intParam 3 when records has a matching lo win. Otherwise
                        // they use summary with intParam 1.
                        if (!PokerGameExtensions.IsHiLoVariant(handParms.Table.GameType))
                        {
                            intParam = 0;
                            prefabType = TableActionType.summary;
                        }
                        else if (records.HasWinInfoLo(recInfo))
                        {
                            intParam = 3;
                            prefabType = TableActionType.summary_scoop;
                        }
                        else
                        {
                            intParam = 1;
                            prefabType = TableActionType.summary;
                        }

                        // A blank Text4 gives -1. Otherwise Text4 is parsed as an int, giving 0 on
                        // failure.
                        intParam2 = string.IsNullOrWhiteSpace(recInfo.HandData.Text4) ? -1 : NumberFormatting.ParseIntOrZero(recInfo.HandData.Text4);
                        break;
                    }
                // Lo win records become rows only in hi-lo games, only with card text in Text1,
                // and only when records.HasMatchingAct finds no match for them.
                case PokerMessageType.win_info_lo:
                    {
                        if (string.IsNullOrEmpty(recInfo.HandData.Text1))
                            return false;

                        if (!PokerGameExtensions.IsHiLoVariant(handParms.Table.GameType))
                            return false;

                        if (records.HasMatchingAct(recInfo))
                            return false;
                        intParam = 2;
                        intParam2 = string.IsNullOrWhiteSpace(recInfo.HandData.Text4) ? -1 : NumberFormatting.ParseIntOrZero(recInfo.HandData.Text4);
                        prefabType = TableActionType.summary;
                        break;
                    }
                case PokerMessageType.return_info:
                    {
                        action1 = Singleton2<LocalizationManager>.Instance.Translate("label_return");
                        action2 = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(recInfo.HandData.Text1));
                        prefabType = TableActionType.blind;
                        break;
                    }
                case PokerMessageType.rit_request:
                    {
                        action1 = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_rit");
                        // SubCode2 equal to twice selects the rit2 text. Any other sub code
                        // selects rit3.
                        action2 = (GameEventCode.twice == recInfo.HandData.SubCode2) ?
                            Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_rit2") :
                            Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_rit3");
                        prefabType = TableActionType.money_action;
                        break;
                    }
                case PokerMessageType.rit_accept:
                    {
                        action1 = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_rit_yes");
                        prefabType = TableActionType.action;
                        break;
                    }
                case PokerMessageType.rit_Decline:
                    {
                        action1 = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_action_rit_no");
                        prefabType = TableActionType.action;
                        break;
                    }
                case PokerMessageType.connect_info:
                    {
                        // A disconnect formats Text2 into its label, and a reconnect uses its own
                        // label. Any other sub code leaves action1 empty but still produces a
                        // connect_info row.
                        if (GameEventCode.conn_turn_use_disconnect_time == recInfo.HandData.SubCode2)
                        {
                            action1 = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_disconnect"), recInfo.HandData.Text2);
                        }
                        else if (GameEventCode.conn_turn_reconnect == recInfo.HandData.SubCode2)
                        {
                            action1 = Singleton2<LocalizationManager>.Instance.Translate("label_recnnect");
                        }
                        prefabType = TableActionType.connect_info;
                        break;
                    }
                case PokerMessageType.time_bank_info:
                case PokerMessageType.straddle_time_bank_info:
                    {
                        // Text1 is inserted into the seconds label. Both time bank codes share
                        // this row type.
                        action1 = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_action_sec1"), recInfo.HandData.Text1);
                        prefabType = TableActionType.timebank;
                        break;
                    }
                case PokerMessageType.splash_item_use_info:
                    {
                        // The splash item sub code is stored as an int, and the Text2 target list
                        // is kept in action1. SetItemObj reads Text2 again from the record itself.
                        intParam = (int)recInfo.HandData.SubCode2;
                        action1 = recInfo.HandData.Text2;
                        prefabType = TableActionType.splash;
                        break;
                    }
                case PokerMessageType.straddle_blind_info:
                    {
                        // straddle_post gives the straddle label and the blind prefab. Any other
                        // sub code gives the no-look all-in label and the straddle_allin prefab.
                        // The amount comes from Text2 in both cases.
                        action1 = recInfo.HandData.SubCode2 == GameEventCode.straddle_post ?
                            Singleton2<LocalizationManager>.Instance.Translate("label_straddle") :
                            Singleton2<LocalizationManager>.Instance.Translate("label_no_look_allin");
                        action2 = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(recInfo.HandData.Text2));
                        prefabType = recInfo.HandData.SubCode2 == GameEventCode.straddle_post ? TableActionType.blind : TableActionType.straddle_allin;
                        break;
                    }
                case PokerMessageType.ante_all_info_bomb_pot:
                    {
                        // Bomb pot antes show Text1 directly, with no multiplication by Text2.
                        prefabType = TableActionType.ante;
                        action1 = Singleton2<LocalizationManager>.Instance.Translate("label_hh_all_bp");
                        action2 = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(recInfo.HandData.Text1));
                        break;
                    }
                case PokerMessageType.ante_allin_info_bomb_pot:
                    {
                        action1 = Singleton2<LocalizationManager>.Instance.Translate("label_hh_bp");
                        action2 = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(recInfo.HandData.Text1));
                        prefabType = TableActionType.allin;
                        break;
                    }
                case PokerMessageType.allin_prob_info_double_board:
                    {
                        // Marks a double-board all-in, which SetItemObj fills with two board
                        // results.
                        intParam = 2;
                        switch (handParms.Table.GameType)
                        {
                            case GameVariant2.Holdem:
                            case GameVariant2.SixPlusHo:
                                prefabType = TableActionType.card_allin;
                                break;
                            case GameVariant2.Omaha4:
                            case GameVariant2.Omaha4HL:
                                prefabType = TableActionType.card_allin_PLO;
                                break;
                            case GameVariant2.Omaha5:
                            case GameVariant2.Omaha5HL:
                                prefabType = TableActionType.card_allin_PLO5;
                                break;
                            case GameVariant2.Omaha6:
                            case GameVariant2.Omaha6HL:
                                prefabType = TableActionType.card_allin_PLO6;
                                break;
                        }
                        break;
                    }
                case PokerMessageType.bbj_winner_info:
                    {
                        // BBJ winner and opponent rows are summaries with intParam 3 or 4 and
                        // intParam2 0. Reading BbjGroup here creates the shared group on the first
                        // BBJ record, before the row itself is taken, so the group sits ahead of
                        // its rows.
                        intParam = 3;
                        intParam2 = 0;
                        prefabType = TableActionType.summary;
                        itemParent = BbjGroup.ItemParent;
                        break;
                    }
                case PokerMessageType.bbj_opponent_info:
                    {
                        intParam = 4;
                        intParam2 = 0;
                        prefabType = TableActionType.summary;
                        itemParent = BbjGroup.ItemParent;
                        break;
                    }
                case PokerMessageType.bbj_rest_of_player_info:
                    {
                        // Remaining BBJ players get a plain player row under the group. SetItemObj
                        // also writes their prize text to the group.
                        prefabType = TableActionType.player;
                        itemParent = BbjGroup.ItemParent;
                        break;
                    }
                // Accepted with prefab type none. The seat checks below still run, but MakeItemObj
                // drops the record.
                case PokerMessageType.rit_hand_count_info:
                    break;
                default:
                    return false;

            }

            bool isMine = false;
            // SubCode1 is converted to a seat index. -1 skips the seat lookup entirely.
            var seatIdx = SeatExtensions.ToSeatIndex(recInfo.HandData.SubCode1);
            var userData = default(PlayerSeatState);
            if (-1 != seatIdx)
            {
                userData = handParms.UserGroup[seatIdx];
                // A valid seat index with no user data rejects the whole record.
                if (userData == null)
                    return false;
                    
                isMine = userData.Seat.UserInfo.No == myNo;

                // The return value is ignored. An unknown position keeps the Btn and empty-string
                // defaults set above.
                GetUserPosInfo(handParms, seatIdx, ref positionImgType, ref positionName);
            }

            retCi = new HistoryItemData()
            {
                action1 = action1,
                action2 = action2,
                intParam1 = intParam,
                intParam2 = intParam2,
                prefabType = prefabType,                
                seatIdx = seatIdx,
                isMine = isMine,
                positionImg = positionImgType,
                positionName = positionName,
                userData = userData,
                itemParent = itemParent
            };

            return true;
        }

        /// <summary>
        /// Rejects prefab type none and types with no pool for this street. Otherwise it takes a
        /// row from _itemPools[street][type] and places it under ci.itemParent, or the street panel
        /// when that is not valid. Both parenting paths leave the row as the last child, so rows
        /// appear in processing order. Scale and local position are reset, and the row is recorded
        /// for release on the next SetDisp.
        /// </summary>
        private bool MakeItemObj(int street, HistoryItemData ci, out IPoolable itemObj)
        {
            itemObj = default(IPoolable);
            if(ci.prefabType == TableActionType.none || !_itemPools[street].ContainsKey(ci.prefabType) || _itemPools[street][ci.prefabType] == null)
                return false;

            // A bbjGroup type returns the shared group instead of taking a new row. This check is
            // reached only when this street also has a pool for that type.
            if(ci.prefabType == TableActionType.bbjGroup)
            {
                itemObj = BbjGroup;
                return true;
            }

            itemObj = _itemPools[street][ci.prefabType].Get();
            if(itemObj == null)
                return false;
                
            var itemTr = itemObj.transform;
            var itemParentTr = UnityExtensions.IsValid(ci.itemParent) ?
                ci.itemParent : _sub_panel_obj[street].transform;

            // SetParent to a new parent already appends the row at the end. A row that is already
            // under this parent is moved to the end explicitly.
            if (itemTr.parent != itemParentTr)
                itemTr.SetParent(itemParentTr);
            else
                itemTr.SetAsLastSibling();

            itemTr.localScale = Vector3.one;
            itemTr.localPosition = Vector3.zero;
            // Tracking the row here is what lets the next SetDisp release it back to its pool.
            _pooled.Add(itemObj);
            return true;
        }

        /// <summary>
        /// Dispatches on prefabType to the view component that type uses, and skips quietly when
        /// the row lacks it. Most branches first call ShowInfo with the seat's avatar, membership,
        /// nickname, position badge and label, then SetItem with the type's data. Ante rows skip
        /// player info, and splash rows pass a list built from the record.
        /// </summary>
        private void SetItemObj(ActionCollection records, int street, int hhIdx, HandHistoryLoader handParms, HistoryItemData ci, Transform itemObjTr)
        {
            var recInfo = records[hhIdx];
            var prefabType = ci.prefabType;

            #region action
            // Action, blind, insurance and money action rows all use the Action component with
            // isMine, action1 and action2. Only the prefab differs between them.
            if (prefabType == TableActionType.action)
            {
                var item = itemObjTr.GetComponent<InGameHandHistoryItemAction>();
                if (UnityExtensions.IsValid(item))
                {
                    item.ShowInfo(
                        ci.userData.Seat.UserInfo.avatar,
                        ci.userData.Seat.UserInfo.Membership,
                        ci.userData.Seat.UserInfo.NickName,
                        ci.positionImg, ci.positionName);                    
                    item.SetItem(ci.isMine, ci.action1, ci.action2);
                }
            }
            #endregion
            #region allin
            else if (prefabType == TableActionType.allin)
            {
                var item = itemObjTr.GetComponent<InGameHandHistoryItemAllin>();
                if (UnityExtensions.IsValid(item))
                {
                    item.ShowInfo(
                        ci.userData.Seat.UserInfo.avatar,
                        ci.userData.Seat.UserInfo.Membership,
                        ci.userData.Seat.UserInfo.NickName,
                        ci.positionImg, ci.positionName);                    
                    item.SetItem(ci.isMine, ci.action1, ci.action2);
                }
            }
            #endregion
            #region blind
            else if (prefabType == TableActionType.blind || prefabType == TableActionType.straddle_allin)
            {
                var item = itemObjTr.GetComponent<InGameHandHistoryItemAction>();
                if (UnityExtensions.IsValid(item))
                {
                    item.ShowInfo(
                        ci.userData.Seat.UserInfo.avatar,
                        ci.userData.Seat.UserInfo.Membership,
                        ci.userData.Seat.UserInfo.NickName,
                        ci.positionImg, ci.positionName);
                    item.SetItem(ci.isMine, ci.action1, ci.action2);
                }
            }
            #endregion
            #region cardAllin
            else if (prefabType == TableActionType.card_allin || prefabType == TableActionType.card_allin_PLO || prefabType == TableActionType.card_allin_PLO5 || prefabType == TableActionType.card_allin_PLO6)
            {
                var item = itemObjTr.GetComponent<InGameHandHistoryItemCardAllin>();
                if (UnityExtensions.IsValid(item))
                {
                    item.ShowInfo(
                        ci.userData.Seat.UserInfo.avatar,
                        ci.userData.Seat.UserInfo.Membership,
                        ci.userData.Seat.UserInfo.NickName,
                        ci.positionImg, ci.positionName);

                    // Each pair holds a card string and a result code shown by the card all-in
                    // view.
                    var resultList = new List<Pair<string, int>>();
                    if (recInfo.HandData.logCode == PokerMessageType.allin_prob_info_double_board)
                    {
                        int hh_Result = 0;
                        int hh_Result2 = 0;
                        // First board result from SubCode2: tie gives 0, favorite gives 1,
                        // anything else gives -1.
                        hh_Result = (GameEventCode.win_prob_Tie == recInfo.HandData.SubCode2) ? 0 :
                            (GameEventCode.win_prob_Favorite == recInfo.HandData.SubCode2) ? 1 : -1;

                        // Second board result: Text3 is checked as a substring of the tie member's
                        // name first, then the favorite member's name, with -1 when neither
                        // contains it.
                        hh_Result2 = GameEventCode.win_prob_Tie.ToString().Contains(recInfo.HandData.Text3) ? 0 :
                            GameEventCode.win_prob_Favorite.ToString().Contains(recInfo.HandData.Text3) ? 1 : -1;

                        // Text1 and Text2 are parsed as ints and cast to ushort card codes before
                        // conversion. One card is taken per board.
                        resultList.Add(new Pair<string, int>(NumberFormatting.CardToString((ushort)NumberFormatting.ParseIntOrZero(recInfo.HandData.Text1)), hh_Result));
                        resultList.Add(new Pair<string, int>(NumberFormatting.CardToString((ushort)NumberFormatting.ParseIntOrZero(recInfo.HandData.Text2)), hh_Result2));

                        item.SetItem(ci.isMine, ci.userData.holdCards, resultList, true);
                    }
                    else
                    {
                        // On a single board, the result code is Text2 parsed directly as an int.
                        resultList.Add(new Pair<string, int>(NumberFormatting.CardToString((ushort)NumberFormatting.ParseIntOrZero(recInfo.HandData.Text1)), NumberFormatting.ParseIntOrZero(recInfo.HandData.Text2)));
                        item.SetItem(ci.isMine, ci.userData.holdCards, resultList, false);
                    }                    
                }
            }
            #endregion
            #region card_show
            else if (prefabType == TableActionType.card_show || prefabType == TableActionType.card_show_PLO || prefabType == TableActionType.card_show_PLO5 || prefabType == TableActionType.card_show_PLO6)
            {
                var item = itemObjTr.GetComponent<InGameHandHistoryItemCardShow>();
                if (UnityExtensions.IsValid(item))
                {
                    item.ShowInfo(
                        ci.userData.Seat.UserInfo.avatar,
                        ci.userData.Seat.UserInfo.Membership,
                        ci.userData.Seat.UserInfo.NickName,
                        ci.positionImg, ci.positionName);
                    // The shown cards come from the seat's showCards, not from the record text.
                    item.SetItem(ci.isMine, ci.userData.showCards);
                }
            }
            #endregion
            #region insurance
            else if (prefabType == TableActionType.insurance)
            {
                var item = itemObjTr.GetComponent<InGameHandHistoryItemAction>();
                if (UnityExtensions.IsValid(item))
                {
                    item.ShowInfo(
                        ci.userData.Seat.UserInfo.avatar,
                        ci.userData.Seat.UserInfo.Membership,
                        ci.userData.Seat.UserInfo.NickName,
                        ci.positionImg, ci.positionName);
                    item.SetItem(ci.isMine, ci.action1, ci.action2);
                }
            }
            #endregion
            #region money_action
            else if (prefabType == TableActionType.money_action)
            {
                var item = itemObjTr.GetComponent<InGameHandHistoryItemAction>();
                if (UnityExtensions.IsValid(item))
                {
                    item.ShowInfo(
                        ci.userData.Seat.UserInfo.avatar,
                        ci.userData.Seat.UserInfo.Membership,
                        ci.userData.Seat.UserInfo.NickName,
                        ci.positionImg, ci.positionName);
                    item.SetItem(ci.isMine, ci.action1, ci.action2);
                }
            }
            #endregion
            #region summary
            else if (prefabType == TableActionType.summary)
            {
                // BBJ records shift the fields. Money is in Text1, cards in Text2 and used-card
                // indices in Text3. Normal win records use Text3, Text1 and Text2 for those.
                bool isBBJ = recInfo.HandData.logCode == PokerMessageType.bbj_winner_info || recInfo.HandData.logCode == PokerMessageType.bbj_opponent_info;                
                var holeCardInfos = new List<ushort>();
                var boolSummay = new List<bool>();
                var bUseHoleCard = false;
                
                var moneyStr = isBBJ ? NumberFormatting.ParseLongOrZero(recInfo.HandData.Text1) : NumberFormatting.ParseLongOrZero(recInfo.HandData.Text3);
                holeCardInfos = isBBJ ? CardExtensions.ParseCardIndices(recInfo.HandData.Text2) : CardExtensions.ParseCardIndices(recInfo.HandData.Text1);
                var handCardIndex = isBBJ ? CardExtensions.ParseIntList(recInfo.HandData.Text3) : CardExtensions.ParseIntList(recInfo.HandData.Text2);
                // Card details are kept only with exactly five cards and five indices. An index
                // below 2 counts as a hole card. For example, indices 0,3,4,5,6 give
                // true,false,false,false,false and bUseHoleCard true. Any other count passes nulls
                // and false.
                if (holeCardInfos.Count == 5 && handCardIndex.Count == 5)
                {
                    var holeCardIndex = 2;
                    foreach (var index in handCardIndex)
                    {
                        boolSummay.Add(index < holeCardIndex);
                        if (index < holeCardIndex) bUseHoleCard = true;
                    }
                }
                else
                {
                    holeCardInfos = null;
                    boolSummay = null;
                    bUseHoleCard = false;
                }

                var item = itemObjTr.GetComponent<InGameHandHistoryItemSummary>();
                if (UnityExtensions.IsValid(item))
                {
                    item.ShowInfo(
                        ci.userData.Seat.UserInfo.avatar,
                        ci.userData.Seat.UserInfo.Membership,
                        ci.userData.Seat.UserInfo.NickName,
                        ci.positionImg, ci.positionName);
                    // moneyStr holds the parsed long amount and is formatted here.
                    // handParms.Board.IsDouble tells the view whether the board is doubled.
                    item.SetItem(ci.isMine,
                        NumberFormatting.FormatChipsForMode(_isTour, _clubNo, moneyStr),
                        ci.intParam1, ci.intParam2,
                        holeCardInfos, boolSummay,
                        bUseHoleCard, handParms.Board.IsDouble);
                }
            }
            #endregion
            #region summary_scoop
            else if (prefabType == TableActionType.summary_scoop)
            {
                // Builds two summaries: one for this record, and one for the win record that
                // records.FindWinInfo returns for it. Each uses the same five cards and five
                // indices rule, with money from Text3.
                var winnerSummary = new InGameHandHistoryItemSummaryScoop.HandSummaryData();
                winnerSummary.HandCardIndexes = new List<bool>();
                winnerSummary.Cards = CardExtensions.ParseCardIndices(recInfo.HandData.Text1);
                winnerSummary.Money = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(recInfo.HandData.Text3));
                winnerSummary.UseHoleCard = false;
                var winnerHandCardIndex = CardExtensions.ParseIntList(recInfo.HandData.Text2);

                if (winnerSummary.Cards.Count == 5 && winnerHandCardIndex.Count == 5)
                {
                    var holeCardIndex = 2;
                    foreach (int index in winnerHandCardIndex)
                    {
                        winnerSummary.HandCardIndexes.Add(index < holeCardIndex);
                        if (index < holeCardIndex) winnerSummary.UseHoleCard = true;
                    }
                }
                else
                {
                    winnerSummary.HandCardIndexes = null;
                    winnerSummary.Cards = null;
                    winnerSummary.UseHoleCard = false;
                }

                var scoopData = records.FindWinInfo(recInfo);

                var scoopSummary = new InGameHandHistoryItemSummaryScoop.HandSummaryData();
                scoopSummary.HandCardIndexes = new List<bool>();
                scoopSummary.Cards = CardExtensions.ParseCardIndices(scoopData.HandData.Text1);
                scoopSummary.Money = NumberFormatting.FormatChipsForMode(_isTour, _clubNo, NumberFormatting.ParseLongOrZero(scoopData.HandData.Text3));

                scoopSummary.UseHoleCard = false;
                var scoopHandCardIndex = CardExtensions.ParseIntList(scoopData.HandData.Text2);
                if (scoopSummary.Cards.Count == 5 && scoopHandCardIndex.Count == 5)
                {
                    var holeCardIndex = 2;
                    foreach (int index in scoopHandCardIndex)
                    {
                        scoopSummary.HandCardIndexes.Add(index < holeCardIndex);
                        if (index < holeCardIndex) scoopSummary.UseHoleCard = true;
                    }
                }
                else
                {
                    scoopSummary.HandCardIndexes = null;
                    scoopSummary.Cards = null;
                    scoopSummary.UseHoleCard = false;
                }

                // Both summaries go to the scoop view together with the ownership flag.
                var item = itemObjTr.GetComponent<InGameHandHistoryItemSummaryScoop>();
                if (UnityExtensions.IsValid(item))
                {
                    item.ShowInfo(
                        ci.userData.Seat.UserInfo.avatar,
                        ci.userData.Seat.UserInfo.Membership,
                        ci.userData.Seat.UserInfo.NickName,
                        ci.positionImg, ci.positionName);

                    item.SetItem(ci.isMine, winnerSummary, scoopSummary);
                }
            }
            #endregion
            #region connect_info
            else if (prefabType == TableActionType.connect_info)
            {
                var item = itemObjTr.GetComponent<InGameHandHistoryItemDisconnect>();
                if (UnityExtensions.IsValid(item))
                {
                    // The disconnect flag is true only for conn_turn_use_disconnect_time.
                    // Reconnects and other sub codes pass false.
                    var bUseDisconnect = GameEventCode.conn_turn_use_disconnect_time == recInfo.HandData.SubCode2;
                    item.ShowInfo(
                        ci.userData.Seat.UserInfo.avatar,
                        ci.userData.Seat.UserInfo.Membership,
                        ci.userData.Seat.UserInfo.NickName,
                        ci.positionImg, ci.positionName);
                    item.SetItem(ci.isMine, ci.action1, bUseDisconnect);
                }
            }
            #endregion
            #region timebank
            else if (prefabType == TableActionType.timebank)
            {
                var item = itemObjTr.GetComponent<InGameHandHistoryItemTimeBank>();
                if (UnityExtensions.IsValid(item))
                {
                    item.ShowInfo(
                        ci.userData.Seat.UserInfo.avatar,
                        ci.userData.Seat.UserInfo.Membership,
                        ci.userData.Seat.UserInfo.NickName,
                        ci.positionImg, ci.positionName);
                    item.SetItem(ci.isMine, ci.action1);
                }
            }
            #endregion
            #region splash
            else if (prefabType == TableActionType.splash)
            {
                var item = itemObjTr.GetComponent<InGameHandHistoryItemSplashGroup>();
                if (UnityExtensions.IsValid(item))
                {
                    // The list starts with the thrower and adds one entry per target seat taken
                    // from the comma-separated Text2.
                    var tempData = new List<InGameHandHistoryItemSplashGroup.HandHistoryItemData>();
                    var targetList = recInfo.HandData.Text2.Split(',');
                    if (targetList.Length > 0)
                    {
                        var itemId = -1;
                        // Four sub codes map to item ids 0 to 3. Any other code leaves -1, and no
                        // entries are added.
                        switch (recInfo.HandData.SubCode2)
                        {
                            case GameEventCode.splash_item_bucket: itemId = 0; break;
                            case GameEventCode.splash_item_egg: itemId = 1; break;
                            case GameEventCode.splash_item_cigar: itemId = 2; break;
                            case GameEventCode.splash_item_punch: itemId = 3; break;
                        }

                        if (itemId != -1)
                        {
                            tempData.Add(new InGameHandHistoryItemSplashGroup.HandHistoryItemData()
                            {
                                IsMine = ci.isMine,
                                Avatar = ci.userData.Seat.UserInfo.avatar,
                                PositionImage = ci.positionImg,
                                PositionString = ci.positionName,
                                NickName = ci.userData.Seat.UserInfo.NickName,
                                IsThrow = true,
                                ItemId = itemId
                            });

                            foreach (string target in targetList)
                            {
                                // Targets that map to no seat, or to a seat without user data, are
                                // skipped.
                                var seatIdx = SeatExtensions.ToSeatIndex(target);
                                if (-1 != seatIdx)
                                {
                                    var userData = handParms.UserGroup[seatIdx];
                                    if (userData == null)
                                        continue;

                                    // Ownership is worked out again for each target seat.
                                    var isMine = userData.Seat.UserInfo.No == Singleton2<UserAccount>.Instance.GetUserNo();
                                    var positionImgType = SeatPositionBadge.Btn;
                                    var positionName = string.Empty;
                                    GetUserPosInfo(handParms, seatIdx, ref positionImgType, ref positionName);

                                    tempData.Add(new InGameHandHistoryItemSplashGroup.HandHistoryItemData()
                                    {
                                        IsMine = isMine,
                                        Avatar = userData.Seat.UserInfo.avatar,
                                        Membership = userData.Seat.UserInfo.Membership,
                                        PositionImage = positionImgType,
                                        PositionString = positionName,
                                        NickName = userData.Seat.UserInfo.NickName,
                                        IsThrow = false,
                                        ItemId = itemId
                                    });
                                }
                            }
                        }
                    }

                    // With fewer than two entries, meaning no valid target, the view is given an
                    // empty list instead of a lone thrower.
                    if (tempData.Count < 2)
                        tempData.Clear();

                    item.ShowItems(tempData);
                }
            }
            #endregion
            #region ante
            else if (prefabType == TableActionType.ante)
            {
                var item = itemObjTr.GetComponent<InGameHandHistoryItemAnte>();
                if (UnityExtensions.IsValid(item))
                {
                    // Ante rows show only the label and amount text, with no player details.
                    item.SetItem(ci.action1, ci.action2);
                }
            }
            #endregion
            #region player
            else if (prefabType == TableActionType.player)
            {
                var item = itemObjTr.GetComponent<InGameHandHistoryPlayer>();
                if (UnityExtensions.IsValid(item))
                {
                    item.ShowInfo(
                        ci.userData.Seat.UserInfo.avatar,
                        ci.userData.Seat.UserInfo.Membership,
                        ci.userData.Seat.UserInfo.NickName,
                        ci.positionImg, ci.positionName);
                }

                // Remaining BBJ players also set the group's prize text, passing both the raw
                // amount and its formatted string.
                if(recInfo.HandData.logCode == PokerMessageType.bbj_rest_of_player_info)
                {
                    var money = NumberFormatting.ParseLongOrZero(recInfo.HandData.Text1);
                    BbjGroup.SetResOfPlayersPrizeText(money
                        , NumberFormatting.FormatChipsForMode(_isTour, _clubNo, money));
                }
            }
            #endregion
        }


        /// <summary>
        /// Public entry point that rebuilds the whole history. The mode fields and game type must
        /// be stored before the record pass, because GetCacheItem and SetItemObj read them. Every
        /// row from the last display is released, to zero scale while still active, and a snapshot
        /// is kept. Streets are walked in DataManager.Streets order and records in list order, so
        /// each panel lists actions in sequence.
        /// </summary>
        public void SetDisp(bool isTourney, int clubNo, HandHistoryLoader handParms)
        {
            _scroll.verticalNormalizedPosition = 1f;
            _clubNo = clubNo;
            _isTour = isTourney;
            _gameType = handParms.Table.GameType;

            // A snapshot is needed because _pooled is cleared and then refilled by the record
            // pass.
            var pooledItems = new IPoolable[_pooled.Count];
            for (int loop = 0, count = _pooled.Count; loop < count; loop++)
            {
                _pooled[loop].Release();
                pooledItems[loop] = _pooled[loop];
            }
            _pooled.Clear();
            // Clearing the cache makes the first BBJ record of this hand take a fresh group.
            _bbjGroup = null;

            // The loop index doubles as the street index into _itemPools and _sub_panel_obj.
            for (int loop = 0, count = DataManager.Streets.Length; loop < count; loop++)
            {
                var records = handParms.Street.GetStreetState(DataManager.Streets[loop]);
                for (int loop2 = 0, count2 = records.Count; loop2 < count2; loop2++)
                {
                    HH_turn_action_Use(records, loop, loop2, handParms);
                }
            }

            for (int loop = 0, count = pooledItems.Length; loop < count; loop++)
            {
                // Rows reused in this pass got scale one back from the pool's get action and
                // MakeItemObj. Only the unused ones are still at zero scale, and they are
                // deactivated here.
                if (pooledItems[loop].transform.localScale == Vector3.zero)
                    pooledItems[loop].transform.gameObject.SetActive(false);
            }

            // The layout rebuild is deferred through a coroutine so it runs after this frame's
            // changes.
            StartCoroutine(HandHistoryRefreshCoroutine());
        }

        /// <summary>
        /// yield return null resumes on the next frame. Then the content size fitter's
        /// RectTransform is marked so the layout system resizes it to the new rows.
        /// </summary>
        private IEnumerator HandHistoryRefreshCoroutine()
        {
            yield return null;
             
            LayoutRebuilder.MarkLayoutForRebuild(_fitter.transform as RectTransform);
        }
        
        /// <summary>
        /// Lazily takes the BBJ group from the last street's pool and places it as the last child
        /// of the last sub panel. It is registered in _pooled so SetDisp releases it with the other
        /// rows, and its component is cached until the next SetDisp. The last pool dictionary must
        /// contain a bbjGroup entry, or the lookup throws.
        /// </summary>
        private InGameHandHistoryItemBBJGroup BbjGroup
        {
            get{
                if(UnityExtensions.IsValid(_bbjGroup)){
                    return _bbjGroup;
                }

                var item       = _itemPools.Last()[TableActionType.bbjGroup].Get();
                var itemTr     = item.transform;
                var itemParent = _sub_panel_obj.Last().transform;

                if (itemTr.parent != itemParent)
                    itemTr.SetParent(itemParent);
                else
                    itemTr.SetAsLastSibling();

                itemTr.localScale    = Vector3.one;
                itemTr.localPosition = Vector3.zero;

                // Makes sure the group ends up as the last child of the panel at creation. Rows
                // taken later are appended after it.
                itemTr.SetAsLastSibling();
                _pooled.Add(item);
                _bbjGroup = itemTr.GetComponent<InGameHandHistoryItemBBJGroup>();

                return _bbjGroup;
            }
        }

        /// <summary>
        /// Maps the seat's position code to a badge and a text label. For a missing user or an
        /// unlisted position it returns false and leaves both ref values untouched, so callers keep
        /// their own defaults.
        /// </summary>
        private bool GetUserPosInfo(HandHistoryLoader handParms, int seatIdx, ref SeatPositionBadge retPosImg, ref string retPosName)
        {
            var user = handParms.UserGroup[seatIdx];
            if (user == null)
                return false;

            switch (user.position)
            {
                case GameEventCode.seat_pos_btn:
                    {
                        // SixPlusHo labels the button as BTB, while the badge stays Btn.
                        if (_gameType == GameVariant2.SixPlusHo)
                        {
                            retPosImg = SeatPositionBadge.Btn;
                            retPosName = "BTB";
                        }
                        else
                        {
                            retPosImg = SeatPositionBadge.Btn;
                            retPosName = "BTN";
                        }
                        break;
                    }
                // A seat that is both button and small blind is shown only as BTN.
                case GameEventCode.seat_pos_btn_and_sb:
                    {
                        retPosImg = SeatPositionBadge.Btn;
                        retPosName = "BTN";
                        break;
                    }
                case GameEventCode.seat_pos_sb:
                    {
                        retPosImg = SeatPositionBadge.Sb;
                        retPosName = "SB";
                        break;
                    }
                case GameEventCode.seat_pos_bb:
                    {
                        retPosImg = SeatPositionBadge.Bb;
                        retPosName = "BB";
                        break;
                    }
                // UTG, UTG+1, UTG+2, MP, MP+1, MP+2 and CO all use the Co badge and differ only in
                // label text.
                case GameEventCode.seat_pos_utg:
                    {
                        retPosImg = SeatPositionBadge.Co;
                        retPosName = "UTG";
                        break;
                    }
                case GameEventCode.seat_pos_utg_1:
                    {
                        retPosImg = SeatPositionBadge.Co;
                        retPosName = "UTG+1";
                        break;
                    }
                case GameEventCode.seat_pos_utg_2:
                    {
                        retPosImg = SeatPositionBadge.Co;
                        retPosName = "UTG+2";
                        break;
                    }
                case GameEventCode.seat_pos_mp:
                    {
                        retPosImg = SeatPositionBadge.Co;
                        retPosName = "MP";
                        break;
                    }
                case GameEventCode.seat_pos_mp_2:
                    {
                        retPosImg = SeatPositionBadge.Co;
                        retPosName = "MP+2";
                        break;
                    }
                case GameEventCode.seat_pos_mp_1:
                    {
                        retPosImg = SeatPositionBadge.Co;
                        retPosName = "MP+1";
                        break;
                    }
                case GameEventCode.seat_pos_co:
                    {
                        retPosImg = SeatPositionBadge.Co;
                        retPosName = "CO";
                        break;
                    }
                default:
                    return false;
            }

            return true;
        }
    }
}
