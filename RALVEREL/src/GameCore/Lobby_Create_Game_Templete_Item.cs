/*
 * Drives one row in a club's create-game template list, showing either a ring-game layout or a
 * tournament layout depending on the template's session kind. SetDisp must run first: it stores
 * the row index, club number and template data that every other method reads, fills the chosen
 * layout, hooks the toggle callbacks and restores any table count the panel already holds for this
 * template. Toggling the row and stepping its table count report back to the owning panel by row
 * index, so the panel, not the row, keeps the selection state. The edit and delete buttons send
 * requests for the stored template through NetworkHub.Sender.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Lobby_Create_Game_Templete_Item : MonoBehaviour
    {
        //링게임 프리팹
        [SerializeField][Header("Ring")] private GameObject _nlh_child_item;
        //토너먼트 프리팹
        [SerializeField] private GameObject _mtt_child_item;
        /// <summary>
        /// Owning panel that keeps the selection: ring rows add, remove and resize entries by
        /// index, while tournament rows set a single selected index.
        /// </summary>
        [SerializeField] private Lobby_Create_Game_Templete_Panel _templete_panel;
        [SerializeField] private CheckButtonEffectEx _nlh_select_toggle;
        [SerializeField] private GameObject _nlh_right_edit_button;
        [SerializeField] private GameObject _nlh_right_table_count_button;
        [SerializeField] private Button _nlh_right_table_minus_button;
        [SerializeField] private Button _nlh_right_table_plus_button;
        /// <summary>
        /// Set only by SetDisp. SetButtonVisible, the edit handler and the delete confirmation all
        /// read its fields, so they depend on SetDisp having run with non-null data.
        /// </summary>
        ClubPackets._s_club_templ_base templ_data;

        /// <summary>
        /// Number of tables to create for this ring template. The plus and minus handlers keep it
        /// between 1 and 10, and SetDisp overwrites it from the panel's list or the panel's
        /// default.
        /// </summary>
        private int _select_table_count = 1;
        [SerializeField] private Text _table_count_text;

        [SerializeField] private HorizontalLayoutGroup _game_title_layout;
        [SerializeField] private UIGameBubble _ringGameBubble;
        [SerializeField] private Text _game_title_text;
        [SerializeField] private GameObject _game_blind_obj;
        [SerializeField] private Text _game_blind_text;
        [SerializeField] private GameObject _game_button_blind_obj;
        [SerializeField] private Text _game_button_blind_text;
        [SerializeField] private Text _game_max_player_text;
        [SerializeField] private Text _game_time_text;
        [SerializeField] private GameObject _game_private_lock_obj;

        [SerializeField][Header("Ring - Option")] private GameObject _optionObj;
        [SerializeField] private GameObject _ip_obj;
        [SerializeField] private GameObject _gps_obj;
        [SerializeField] private GameObject _vpip_obj;
        [SerializeField] private GameObject _straddle_obj;
        [SerializeField] private GameObject _db_obj;
        [SerializeField] private GameObject _bp_obj;
        [SerializeField] private GameObject _bp_db_obj;
        [SerializeField] private GameObject _bbjObj;
        [SerializeField] private GameObject _ct_obj;

        //토너먼트 프리팹
        [SerializeField][Header("Mtt")] private CheckButtonEffectEx _mtt_select_toggle;
        [SerializeField] private UIGameBubble _tourGameBubble;
        [SerializeField] private HorizontalLayoutGroup _mtt_title_layout;
        [SerializeField] private Text _mtt_title_text;
        [SerializeField] private Text _mtt_blind_text;
        [SerializeField] private GameObject _mtt_prize_obj;
        [SerializeField] private Text _mtt_prize_text;
        [SerializeField] private GameObject _mtt_players_obj;
        [SerializeField] private Text _mtt_players_text;
        [SerializeField] private GameObject _mtt_private_lock_obj;
        [SerializeField] private GameObject _mtt_button_obj;

        [SerializeField][Header("Tour - Option")] private GameObject _mtt_ko_bounty_obj;
        [SerializeField] private GameObject _mtt_pko_bounty_obj;

        /// <summary>
        /// Stays -1 until SetDisp runs. It is passed to every chip-format call and to every network
        /// request.
        /// </summary>
        private int _club_no = -1;
        /// <summary>
        /// Row index sent to the panel in every add, remove, modify and select call. It stays -1
        /// until SetDisp runs.
        /// </summary>
        private int _item_idx = -1;

        private void Start()
        {
        }

        // 플러스 버튼
        public void OnClickPlusTableCount()
        {
            // Increment, then clamp at 10, so pressing plus at 10 keeps 10. Example: 9 becomes 10,
            // and the switch below then disables plus.
            _select_table_count++;
            if (_select_table_count >= 10)
                _select_table_count = 10;

            // Button state comes from the count alone: at 1 minus is off, at 10 plus is off, and
            // in between both are on. The same switch appears in the minus handler and in SetDisp.
            switch (_select_table_count)
            {
                case 1:
                    _nlh_right_table_minus_button.interactable = false;
                    _nlh_right_table_plus_button.interactable = true;
                    break;
                case 10:
                    _nlh_right_table_minus_button.interactable = true;
                    _nlh_right_table_plus_button.interactable = false;
                    break;
                default:
                    _nlh_right_table_minus_button.interactable = true;
                    _nlh_right_table_plus_button.interactable = true;
                    break;
            }
            

            ShowTableCount();
            // The panel is updated on every press, even when clamping left the count unchanged.
            _templete_panel.ModifyRingTable(_item_idx, _select_table_count);
        }

        // 마이너스 버튼
        public void OnClickMinusTableCount()
        {
            // Decrement, then clamp at 1. Example: 2 becomes 1, and minus is disabled. Pressing
            // minus again at 1 keeps 1.
            _select_table_count--;
            if (_select_table_count <= 1)
                _select_table_count = 1;

            switch (_select_table_count)
            {
                case 1:
                    _nlh_right_table_minus_button.interactable = false;
                    _nlh_right_table_plus_button.interactable = true;
                    break;
                case 10:
                    _nlh_right_table_minus_button.interactable = true;
                    _nlh_right_table_plus_button.interactable = false;
                    break;
                default:
                    _nlh_right_table_minus_button.interactable = true;
                    _nlh_right_table_plus_button.interactable = true;
                    break;
            }

            ShowTableCount();
            _templete_panel.ModifyRingTable(_item_idx, _select_table_count);
        }

        public void OnClickNLH()
        {
            // Flips the toggle's own state, then takes the same path the toggle callback uses, so
            // a click on the row and a click on the toggle act alike.
            bool value = !_nlh_select_toggle.IsCheck();
            _nlh_select_toggle.SetCheck(value);
            ClickNLHToggle(value);
        }

        public void OnClickMtt()
        {
            bool value = !_mtt_select_toggle.IsCheck();
            _mtt_select_toggle.SetCheck(value);
            ClickMTTToggle(value);
        }

        /// <summary>
        /// 링게임 체크 해제
        /// </summary>
        public void ClickNLHToggle(bool value)
        {
            // Shows the table-count stepper in place of the edit button while selected, before the
            // panel is told.
            SetButtonVisible(value);

            if (value)
            {
                // Registers the row with the count currently held, which SetDisp may have restored
                // from the panel's list.
                _templete_panel.AddRingTable(_item_idx, _select_table_count);
            }
            else
            {
                // Only the index is needed to drop the row's entry.
                _templete_panel.SubRingTable(_item_idx);
            }
        }

        /// <summary>
        /// 클럽 템플릿 중 mtt 토글 체크
        /// </summary>
        public void ClickMTTToggle(bool value)
        {
            SetButtonVisible(value);
            // Passing -1 clears the panel's tournament selection. Only one index is handed over,
            // unlike ring rows, which add and remove entries.
            _templete_panel.SelectToggle(value ? _item_idx : -1);
        }

        /// <summary>
        /// 클럽 게임 생성에서 노출 셋팅
        /// </summary>
        public void SetDisp(int idx, int club_no, ClubPackets._s_club_templ_base data, bool isBoolSelect)
        {
            // Null data returns at once, and the row keeps whatever index, club and template it
            // held before.
            if (data == null)
                return;

            _item_idx = idx;
            _club_no = club_no;
            templ_data = data;

            // Resets the stepper buttons and both lock icons before branching. The tournament
            // branches leave these resets in place, while the ring branch sets the stepper again
            // further down.
            _nlh_right_table_minus_button.interactable = false;
            _nlh_right_table_plus_button.interactable = false;
            _game_private_lock_obj.SetActive(false);
            _mtt_private_lock_obj.SetActive(false);
            // Only three session kinds are handled. Any other kind leaves both child layouts as
            // they were and gets only the resets above and the SetButtonVisible call at the end.
            switch (PokerGameExtensions.GetTourKind(data.si_no))
            {
                case GameSessionKind.None2:
                    _nlh_child_item.SetActive(true);
                    _mtt_child_item.SetActive(false);

                    _game_private_lock_obj.SetActive(data.private_yn);

                    // Refits the title layout's width, then sets the name and cuts it off with
                    // "..." when it is too long.
                    UiTextHelpers.FitHorizontalGroupWidth(_game_title_layout);
                    UiTextHelpers.SetEllipsizedText(_game_title_text, data.name, "...");

                    _ringGameBubble.SetSiNo(data.si_no);
                    
                    // SHO_RING shows the button-blind row, formatted from sb and ante. Every other
                    // ring type shows the regular blind row instead.
                    if (data.si_no == TableTypeId.SHO_RING)
                    {
                        _game_blind_obj.SetActive(false);
                        _game_button_blind_obj.SetActive(true);
                        _game_button_blind_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_btb_ante_color2"),
                                               ColorPalettes.Color.COLOR_GAME_TEMPLATE_BLIND_TEXT,
                                               NumberFormatting.FormatClubChip(_club_no, data.sb, ScalingMode.Auto),
                                               NumberFormatting.FormatClubChip(_club_no, data.ante, ScalingMode.Auto));
                    }
                    else
                    {
                        _game_blind_obj.SetActive(true);
                        _game_button_blind_obj.SetActive(false);
                        // A zero ante uses the two-value format with sb and bb. A nonzero ante
                        // uses the three-value format with sb, bb and ante, in that order.
                        if (data.ante == 0)
                        {
                            _game_blind_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_btb_ante_color1"),
                                               ColorPalettes.Color.COLOR_GAME_TEMPLATE_BLIND_TEXT,
                                               NumberFormatting.FormatClubChip(_club_no, data.sb, ScalingMode.Auto),
                                               NumberFormatting.FormatClubChip(_club_no, data.bb, ScalingMode.Auto));
                        }
                        else
                        {
                            _game_blind_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("lable_blind_color"),
                                                    ColorPalettes.Color.COLOR_GAME_TEMPLATE_BLIND_TEXT,
                                                    NumberFormatting.FormatClubChip(_club_no, data.sb, ScalingMode.Auto),
                                                    NumberFormatting.FormatClubChip(_club_no, data.bb, ScalingMode.Auto),
                                                    NumberFormatting.FormatClubChip(_club_no, data.ante, ScalingMode.Auto));
                        }

                            
                    }
                    
                    // The time label gets gameLengthMins cast to int.
                    _game_max_player_text.text = data.max_seat.ToString();
                    _game_time_text.text = TimeHelpers.FormatMinutesColonSeconds((int)data.gameLengthMins, false);

                    // Routes later toggle presses to ClickNLHToggle, then sets the initial check
                    // state from isBoolSelect.
                    _nlh_select_toggle._callback_click = ClickNLHToggle;
                    _nlh_select_toggle.SetCheck(isBoolSelect);
                    
                    // 테이블 갯수
                    var nlh_data = _templete_panel.RING_CREATE_TABLE_LISTS.Find(x => x.DATA.template_no == data.template_no);
                    // The panel's ring list is searched by template_no. When this template is
                    // absent, the count falls back to the panel's _table_count_set with minus off
                    // and plus on. When it is present, the stored count is restored so the row
                    // shows the earlier choice.
                    if (nlh_data == null)
                    {
                        _select_table_count = _templete_panel._table_count_set;
                        _nlh_right_table_minus_button.interactable = false;
                        _nlh_right_table_plus_button.interactable = true;
                    }
                    else
                    {
                        _select_table_count = nlh_data.COUNT;

                        // The same 1 / 10 / in-between rule as the plus and minus handlers,
                        // applied to the restored count.
                        switch (_select_table_count)
                        {
                            case 1:
                                _nlh_right_table_minus_button.interactable = false;
                                _nlh_right_table_plus_button.interactable = true;
                                break;
                            case 10:
                                _nlh_right_table_minus_button.interactable = true;
                                _nlh_right_table_plus_button.interactable = false;
                                break;
                            default:
                                _nlh_right_table_minus_button.interactable = true;
                                _nlh_right_table_plus_button.interactable = true;
                                break;
                        }
                    }

                    // The option strip is shown when any option flag is set. A bomb pot counts as
                    // set when its type is anything other than the enum's default value.
                    _optionObj.SetActive(data.restrict_ip
                        || data.restrict_gps
                        || data.restrict_vpip
                        || data.straddle_yn
                        || data.double_board_yn
                        || data.bomb_pot_ty != default(BoardType)
                        || data.jackpot_yn
                        || data.call_time_yn);

                    // Each option icon follows its own flag. The bomb-pot icons split by type,
                    // normal against double_board.
                    _ip_obj.SetActive(data.restrict_ip);
                    _gps_obj.SetActive(data.restrict_gps);
                    _vpip_obj.SetActive(data.restrict_vpip);
                    _straddle_obj.SetActive(data.straddle_yn);
                    _db_obj.SetActive(data.double_board_yn);
                    _bp_obj.SetActive(data.bomb_pot_ty == BoardType.normal);
                    _bp_db_obj.SetActive(data.bomb_pot_ty == BoardType.double_board);
                    _bbjObj.SetActive(data.jackpot_yn);
                    _ct_obj.SetActive(data.call_time_yn);

                    // Refreshes the count label after _select_table_count has been set on either
                    // path above.
                    ShowTableCount();
                    break;
                // The sng layout shows the max seat count and no prize, and always hides both
                // bounty icons.
                case GameSessionKind.sng_game:
                    _nlh_child_item.SetActive(false);
                    _mtt_child_item.SetActive(true);

                    _tourGameBubble.SetSiNo(data.si_no);

                    _mtt_private_lock_obj.SetActive(data.private_yn);

                    UiTextHelpers.FitHorizontalGroupWidth(_mtt_title_layout);
                    UiTextHelpers.SetEllipsizedText(_mtt_title_text, data.name, "...");
                    
                    // A small blind of zero or below shows the translated freeroll label.
                    // Otherwise the label reads "sb + bb". Example: sb 100 and bb 200 show each
                    // value formatted as club chips, joined by " + ".
                    if (data.sb <= 0)
                    {
                        _mtt_blind_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_freeroll"));
                    }
                    else
                    {
                        _mtt_blind_text.text = string.Format("{0} + {1}", NumberFormatting.FormatClubChip(_club_no, data.sb, ScalingMode.Auto), NumberFormatting.FormatClubChip(_club_no, data.bb, ScalingMode.Auto));
                    }

                    _mtt_prize_obj.SetActive(false);
                    _mtt_players_obj.SetActive(true);
                    _mtt_players_text.text = data.max_seat.ToString();

                    // Tournament toggle presses go to ClickMTTToggle, which selects or clears this
                    // single index on the panel.
                    _mtt_select_toggle._callback_click = ClickMTTToggle;
                    _mtt_select_toggle.SetCheck(isBoolSelect);

                    _mtt_ko_bounty_obj.SetActive(false);
                    _mtt_pko_bounty_obj.SetActive(false);
                    break;
                // The mtt layout swaps the players row for the prize row and shows a bounty icon
                // by bounty type.
                case GameSessionKind.mtt_game:
                    _nlh_child_item.SetActive(false);
                    _mtt_child_item.SetActive(true);

                    _tourGameBubble.SetSiNo(data.si_no);

                    _mtt_private_lock_obj.SetActive(data.private_yn);

                    UiTextHelpers.FitHorizontalGroupWidth(_mtt_title_layout);
                    UiTextHelpers.SetEllipsizedText(_mtt_title_text, data.name, "...");

                    // The freeroll test comes first. A non-default bounty type then uses the
                    // three-value format, passing sb, ante and bb in that order. Any other case
                    // uses "sb + bb".
                    if(data.sb <= 0)
                    {
                        _mtt_blind_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_freeroll"));
                    }
                    else if(data.bounty_ty != default(CountryGroup))
                    {
                        _mtt_blind_text.text = NumberFormatting.FormatThreeChipValues(_club_no, data.sb, data.ante, data.bb);
                    }
                    else
                    {
                        _mtt_blind_text.text = string.Format("{0} + {1}", NumberFormatting.FormatClubChip(_club_no, data.sb, ScalingMode.Auto), NumberFormatting.FormatClubChip(_club_no, data.bb, ScalingMode.Auto));
                    }

                    _mtt_prize_obj.SetActive(true);
                    _mtt_players_obj.SetActive(false);
                    // The prize label is formatted as club chips from the gameLengthMins field.
                    _mtt_prize_text.text = NumberFormatting.FormatClubChip(_club_no, data.gameLengthMins, ScalingMode.Auto);

                    _mtt_select_toggle._callback_click = ClickMTTToggle;
                    _mtt_select_toggle.SetCheck(isBoolSelect);

                    // ko and Progressive each light their own icon. Any other bounty type shows
                    // neither.
                    _mtt_ko_bounty_obj.SetActive(data.bounty_ty == CountryGroup.ko);
                    _mtt_pko_bounty_obj.SetActive(data.bounty_ty == CountryGroup.Progressive);
                    break;
            }

            // Runs after the switch for every kind, unhandled ones included, so the button state
            // always matches isBoolSelect.
            SetButtonVisible(isBoolSelect);
        }

        /// <summary>
        /// 버튼 인터렉션
        /// </summary>
        private void SetButtonVisible(bool value)
        {
            // Cash tables swap the edit button and the table-count stepper. Every other type only
            // hides its tournament button while selected and shows it while unselected.
            if (PokerGameExtensions.IsCashTable(templ_data.si_no))
            {
                _nlh_right_edit_button.SetActive(value == false);
                _nlh_right_table_count_button.SetActive(value);
            }
            else
            {
                _mtt_button_obj.SetActive(value == false);
            }
        }
        #region Button

        /// <summary>
        /// 수정 버튼 클릭
        /// </summary>
        public void OnClickTempleteEdit()
        {
            // The detail request is chosen by table type: cash, then mtt, then sng. If si_no
            // matches none of them, nothing is sent, but the wait popup below still opens.
            if (PokerGameExtensions.IsCashTable(templ_data.si_no))
            {
                NetworkHub.Sender.GetClubRingTemplateDetail(_club_no, templ_data.template_no);  // 링게임 템플릿 수정 요청
            }
            else if (PokerGameExtensions.IsMttTable(templ_data.si_no))
            {
                NetworkHub.Sender.GetClubMttTemplateDetail(_club_no, templ_data.template_no);
            }
            else if (PokerGameExtensions.IsSngTable(templ_data.si_no))
            {
                NetworkHub.Sender.GetClubSngTemplateDetail(_club_no, templ_data.template_no);
            }

            Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, "OnClickTempleteEdit");
        }

        /// <summary>
        /// 삭제 버튼 클릭
        /// </summary>
        public void OnClickTempleteDelete()
        {
            // Asks for confirmation first, with translated title, message and button labels.
            // DeleteYesUse receives the chosen button.
            string Title = Singleton2<LocalizationManager>.Instance.Translate("title_delete_template");
            string Message = Singleton2<LocalizationManager>.Instance.Translate("msg_delete_template");
            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo,
                Title,
                Message,
                Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"),
                DeleteYesUse, null, SizeCategory.Small, PopupCode.Common);
        }
        private void DeleteYesUse(YesNoUnknown button, object param)
        {
            // Only the default YesNoUnknown value sends the delete. The request carries both si_no
            // and template_no.
            if (button == default(YesNoUnknown))
            {
                NetworkHub.Sender.DeleteClubTemplate(_club_no, templ_data.si_no, templ_data.template_no);
            }

            // Closes the create-game popup, if it is open, whichever button was pressed.
            Lobby_Create_Game_Popup popup;
            if (Singleton2<PopupManager3>.Instance.TryGetPopup<Lobby_Create_Game_Popup>(PopupType2.ClubCreateGame, out popup, -1L))
            {
                popup.OnClickClose();
            }
        }
        #endregion Button

        #region Number
        /// <summary>
        /// Called after every count change and at the end of SetDisp's ring branch, so the label
        /// matches _select_table_count.
        /// </summary>
        public void ShowTableCount()
        {
            _table_count_text.text = _select_table_count.ToString();
        }
        #endregion
    }
}
