/*
 * Drives one row of a club lobby game list, showing either a cash table or a tournament from the
 * bound game packet. A scroll list calls SetDisp with the packet, its row index and a theme flag.
 * The packet then picks which of two child layouts is shown and fills its labels, option icons and
 * colours. While the row is enabled it listens for detail-update signals and a once-a-second tick
 * that refreshes countdowns and tournament state text. Cash rows share a single expand panel owned
 * by the scroll: rows claim it with SetMine and Init and release it with TryThrowAway, and only
 * the owning row forwards detail and wait-list responses to it.
 */
using System;
using JoshH.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;


namespace RALVEREL
{
    /// <summary>
    /// Holds the last bound packet plus the club and table numbers taken from it; nearly every
    /// method returns early until SetDisp has stored a non-null packet.
    /// </summary>
    public class Lobby_Club_Game_List_Item : MonoBehaviour
    {
        /// <summary>
        /// Current game packet for this row; null until the first successful SetDisp, and every
        /// per-second or click handler checks it before reading fields.
        /// </summary>
        ClubPackets._s_club_game_data _pk;

        [Header("Ring")]
        [SerializeField] private GameObject _ring_child_obj;
        [SerializeField] UIGameLabel _ringGameLabel = null; // sng / mtt / ???
        [SerializeField] Text _game_title_text;             // Title..
        [SerializeField] Text _game_start_time;
        [SerializeField] Text _game_blind_text;
        [SerializeField] Text _game_buy_in_Text;
        [SerializeField] Text _game_player_text;
        [SerializeField] GGSliderCircle _game_player_slider;
        [SerializeField] Image _game_player_img;
        [SerializeField] GameObject _private_game_yn;
        /// <summary>
        /// Indexed by position: SetRingGameItem reads elements 0 to 3 (ip, gps, vpip, call time),
        /// so the array must hold at least four entries.
        /// </summary>
        [SerializeField] GameObject[] _rg_option_objs;      // ip, gps, vpip, call time... 
        [SerializeField] Image _rg_my_position_img;         // my position image

        /// <summary>
        /// Anchor handed to the shared expand panel in Init so that the panel is placed under this
        /// row.
        /// </summary>
        [SerializeField] Transform _expandPos;              // Expand Position

        [Header("Ring - Option")]
        [SerializeField] GameObject _straddle_obj;          // straddle_yn
        [SerializeField] GameObject _db_obj;                // double_board_yn
        [SerializeField] GameObject _bp_obj;                // bomb_pot_ty
        [SerializeField] GameObject _bp_db_obj;             // bomb_pot_ty
        [SerializeField] GameObject _bbjObj;

        [Header("Tour")]
        [SerializeField] GameObject _tour_child_obj;
        [SerializeField] Text _tour_state_text;             // announced / registering / running
        [SerializeField] UIGameLabel _tourGameLabel = null; // sng / mtt / ???
        [SerializeField] Image _tour_state_bg_image;
        [SerializeField] Text _tour_state_time_text;        // Countdown
        [SerializeField] HorizontalLayoutGroup _tour_title_layout;
        [SerializeField] UITextResize _tour_title_text;     // Title..
        [SerializeField] GameObject _go_tour_time;          // timer time
        [SerializeField] GameObject _go_tour_players;       // Player Count

        [SerializeField] Text _tour_start_text;
        [SerializeField] Text _tour_buy_in_text;
        [SerializeField] Text _tour_prize_text;
        [SerializeField] Text _tour_player_count;           // total count
        [SerializeField] GameObject _tour_private_game_yn;
        [SerializeField] Image _tg_my_position_img;         // my position image

        [SerializeField] Text _multiDayText;

        [Header("Tour - Option")]
        [SerializeField] GameObject _bountyObj;            // Bounty
        [SerializeField] GameObject _koBountyObj;          // KO Bounty
        [SerializeField] GameObject _pkoBountyObj;         // Progressive KO Bounty
        [SerializeField] GameObject _multiDayObj;

        int _club_no;
        int _table_no;
        /// <summary>
        /// Last tournament state for which UpdateStateText ran; CheckDispState compares against it
        /// so the state label and gradient are rebuilt only when the state changes.
        /// </summary>
        TableSessionEvent _prev_state;

        /// <summary>
        /// Owning list, set only by the scroll overload of SetDisp; it supplies the shared expand
        /// panel, the detail packet and the view holders.
        /// </summary>
        Lobby_Club_Game_List_Scroll _scroll = null;
        public bool _multiview_scroll_yn = false;

        /// <summary>
        /// Row position in the scroll, used to look up this row's view holder when the expand
        /// button is clicked; -1 until SetDisp with a scroll runs.
        /// </summary>
        int _index = -1;

        /// <summary>
        /// Claims the shared expand panel for this row and redraws it without checking whether this
        /// row already owns it, unlike SetExpand(true).
        /// </summary>
        public void SetExpandForce()
        {
            Lobby_Club_Game_List_Item_Expand expand = _scroll.GetExpand();
            expand.SetMine(this);
            expand.Init(this, _expandPos, _pk.SiteNo);

            Draw_P_Club_RG_Detail_Update_INFO();
        }

        /// <summary>
        /// Signal handler registered in OnEnable; the message carries a table number, and only the
        /// row bound to that table redraws its expanded detail.
        /// </summary>
        public void OnSignal_UpdateClubLobbyScrollRGDetail( HSVariant2 msg )
        {
            if( null == _pk ) { return; }

            if (msg.GetInt("table_no") != _pk.table_no)
            {
                return;
            }

            Draw_P_Club_RG_Detail_Update_INFO();
        }

        /// <summary>
        /// Same sequence as SetExpandForce: take ownership of the shared panel, position it at this
        /// row and draw the detail if it matches this table.
        /// </summary>
        public void OnClickClubLobbyScrollRGDetail()
        {
            Lobby_Club_Game_List_Item_Expand expand = _scroll.GetExpand();
            expand.SetMine(this);
            expand.Init(this, _expandPos, _pk.SiteNo);

            Draw_P_Club_RG_Detail_Update_INFO();
        }

        /// <summary>
        /// Sets the tournament status line's colour and text from the packet, checked in order
        /// view, Registration, lr_state time, lr_state standby, else running. Each branch picks its
        /// own TOUR_TXT colour slot (0, 1, 2, 4, 3 in that order). Sng rows show a player-count
        /// fraction, and mtt rows show a countdown or elapsed time.
        /// </summary>
        void CheckDispState()
        {
            if (null == _pk)
            {
                return;
            }

            if (_pk.state == TableSessionEvent.view)
            {
                _tour_state_time_text.color = NumberFormatting.ParseHexColor(_colorTheme.CLUB_GAME_LIST.TOUR_TXT[0], "#000000FF");

                switch ( PokerGameExtensions.GetTourKind( _pk.SiteNo ) )
                {
                    // In view and Registration the sng fraction uses max over max_seat; the later
                    // branches use min over max_seat instead.
                    case GameSessionKind.sng_game:
                        _tour_state_time_text.text = string.Format("{0}/{1}", _pk.max, _pk.max_seat);
                        break;
                    case GameSessionKind.mtt_game:
                        // Seconds from now until registration opens, converted from the packet's
                        // Unix time to local time before differencing.
                        int timeSpanReg2 = TimeHelpers.SecondsBetween(DateTime.Now, TimeHelpers.UnixToLocalDate(_pk.start_reg_time, true));
                        _tour_state_time_text.text = string.Format("{0} {1}", Singleton2<LocalizationManager>.Instance.Translate("label_mtt_reg_open_in"), TimeHelpers.FormatHoursMinutesSeconds(timeSpanReg2));
                        break;
                    case GameSessionKind.None2:
                    default: 
                        _tour_state_time_text.text = string.Empty;
                        break;
                }
            }
            else if (_pk.state == TableSessionEvent.Registration)
            {
                _tour_state_time_text.color = NumberFormatting.ParseHexColor(_colorTheme.CLUB_GAME_LIST.TOUR_TXT[1], "#000000FF");

                switch (PokerGameExtensions.GetTourKind(_pk.SiteNo))
                {
                    case GameSessionKind.sng_game:
                        _tour_state_time_text.text = string.Format("{0}/{1}", _pk.max, _pk.max_seat);
                        break;
                    case GameSessionKind.mtt_game:
                        // While registering, the countdown targets start_time rather than
                        // start_reg_time.
                        int timeSpanReg = TimeHelpers.SecondsBetween(DateTime.Now, TimeHelpers.UnixToLocalDate(_pk.start_time, true));
                        _tour_state_time_text.text = string.Format("{0} {1}", Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_status_registering_time"), TimeHelpers.FormatHoursMinutesSeconds(timeSpanReg));    // 등록중                         
                        break;
                    case GameSessionKind.None2:
                    default: 
                        _tour_state_time_text.text = string.Empty;
                        break;
                }
            }
            else if (_pk.lr_state == TimerState.time)
            {
                _tour_state_time_text.color = NumberFormatting.ParseHexColor(_colorTheme.CLUB_GAME_LIST.TOUR_TXT[2], "#000000FF");

                switch (PokerGameExtensions.GetTourKind(_pk.SiteNo))
                {
                    case GameSessionKind.sng_game:
                        _tour_state_time_text.text = string.Format("{0}/{1}", _pk.min, _pk.max_seat);
                        break;
                    case GameSessionKind.mtt_game:
                        // During the lr_state time phase the countdown runs to lr_end_time.
                        int timeSpanLrTime = TimeHelpers.SecondsBetween(DateTime.Now, TimeHelpers.UnixToLocalDate(_pk.lr_end_time, true));
                        _tour_state_time_text.text = string.Format("{0} {1}", Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_status_lr_time"), TimeHelpers.FormatHoursMinutesSeconds(timeSpanLrTime));    // LR
                        break;
                    case GameSessionKind.None2:
                    default: 
                        _tour_state_time_text.text = string.Empty;
                        break;
                }
            }
            else if (_pk.lr_state == TimerState.standby)
            {
                _tour_state_time_text.color = NumberFormatting.ParseHexColor(_colorTheme.CLUB_GAME_LIST.TOUR_TXT[4], "#000000FF");

                switch (PokerGameExtensions.GetTourKind(_pk.SiteNo))
                {
                    case GameSessionKind.sng_game:
                        _tour_state_time_text.text = string.Format("{0}/{1}", _pk.min, _pk.max_seat);
                        break;
                    case GameSessionKind.mtt_game:
                        // During standby the countdown runs to standby_end_time.
                        int timeSpanLrTime = TimeHelpers.SecondsBetween(DateTime.Now, TimeHelpers.UnixToLocalDate(_pk.standby_end_time, true));
                        _tour_state_time_text.text = string.Format("{0} {1}", Singleton2<LocalizationManager>.Instance.Translate("label_resume_in"), TimeHelpers.FormatHoursMinutesSeconds(timeSpanLrTime));    // Standby
                        break;
                    case GameSessionKind.None2:
                    default: 
                        _tour_state_time_text.text = string.Empty;
                        break;
                }
            }
            else
            {
                _tour_state_time_text.color = NumberFormatting.ParseHexColor(_colorTheme.CLUB_GAME_LIST.TOUR_TXT[3], "#000000FF");

                switch (PokerGameExtensions.GetTourKind(_pk.SiteNo))
                {
                    case GameSessionKind.sng_game:
                        _tour_state_time_text.text = string.Format("{0}/{1}", _pk.min, _pk.max_seat);
                        break;
                    case GameSessionKind.mtt_game:
                        // The running branch counts up: SecondsSince gives elapsed time since
                        // start_time, e.g. a start 90 seconds ago is formatted as 1 minute 30.
                        int timeSpanLrTime = TimeHelpers.SecondsSince(TimeHelpers.UnixToLocalDate(_pk.start_time, true));
                        _tour_state_time_text.text = string.Format("{0} {1}",Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_status_running_time"), TimeHelpers.FormatHoursMinutesSeconds(timeSpanLrTime));    // 진행중
                        break;
                    case GameSessionKind.None2:
                    default: 
                        _tour_state_time_text.text = string.Empty;
                        break;
                }
            }

            // The label is rebuilt only on a change of state; lr_state is not compared here, so
            // moving between time, standby and running with the same state leaves the label as
            // drawn.
            if( _prev_state != _pk.state )
            {
                _prev_state = _pk.state;

                UpdateStateText();
            }
        }

        /// <summary>
        /// Paired with OnDisable: both the signal handler and the per-second listener are added
        /// here and removed there, so a disabled row receives neither.
        /// </summary>
        void OnEnable()
        {
            Add_Signal_Handler(true); ;

            TimeEvents.onSecond.AddListener(new UnityAction(OnSecond));
        }

        /// <summary>
        /// Expand toggle entry point. True claims the shared panel only if another row holds it, so
        /// repeating true does not re-run Init. False asks the panel to let go, which TryThrowAway
        /// may refuse if this row is not the owner.
        /// </summary>
        public void on_expand_pos(bool yn)
        {
            Lobby_Club_Game_List_Item_Expand expand = _scroll.GetExpand();
            if ( yn )
            {
                if(!expand.IsMine(this))
                {
                    expand.SetMine(this);
                    expand.Init(this, _expandPos, _pk.SiteNo);

                    Draw_P_Club_RG_Detail_Update_INFO();
                }
            }
            else
            {
                expand.TryThrowAway(this);
            }
        }
        /// <summary>
        /// Only cash rows expand; tournament rows and unbound rows ignore the click. The click is
        /// routed through the scroll so that the list, not the row, toggles the view holder at
        /// _index.
        /// </summary>
        public void OnClick()
        {
            if (null == _pk || !PokerGameExtensions.IsCashTable(_pk.SiteNo))
            {
                return;
            }

            if (null != _scroll)
            {
                GameListHolderBase visualHolder = _scroll.GetItemViewsHolderIfVisible(_index);
                _scroll.OnExpandCollapseButtonClicked((ClubGameListItemView)visualHolder);
            }
        }

        /// <summary>
        /// One method serves both directions: true registers the handler and false unregisters it,
        /// keeping OnEnable and OnDisable symmetric.
        /// </summary>
        void Add_Signal_Handler(bool set)
        {
            EventRouter.Register(set, SignalNames.UpdateClubLobbyScrollRGDetail, new NamedSignal.SignalHandler(OnSignal_UpdateClubLobbyScrollRGDetail));
        }
        // 컬러 테마 (다이얼로그인지, 로비 스크롤인지)
        ColorTheme2 _colorTheme = ColorPalettes.Color.DARK_THEME;

        /// <summary>
        /// Same logic as on_expand_pos; SetDisp calls it last so that _pk and _table_no are already
        /// set when Init and the detail redraw read them.
        /// </summary>
        public void SetExpand(bool yn)
        {
            Lobby_Club_Game_List_Item_Expand expand = _scroll.GetExpand();
            if (yn)
            {
                if (!expand.IsMine(this))
                {
                    expand.SetMine(this);
                    expand.Init(this, _expandPos, _pk.SiteNo);

                    Draw_P_Club_RG_Detail_Update_INFO();
                }
            }
            else
            {
                expand.TryThrowAway(this);
            }
        }

        /// <summary>
        /// Fills the tournament layout. It sets the label, the per-kind start and player texts,
        /// state text and countdown, bounty and multi-day badges, title, buy-in and prize. It then
        /// shows or hides the timer and player rows by kind and applies state colours.
        /// </summary>
        private void Create_Tournament_GameItem(TableTypeId si_no, ClubPackets._s_club_game_data game_info)
        {
            _tourGameLabel.SetSiNo(si_no);
            _tourGameLabel.SetPin(game_info.pin_of_top);
            _tourGameLabel.SetSatelliteStage(_pk.satellite_stage);

            string title = _pk.name;
            GameSessionKind viewTypeState = PokerGameExtensions.GetTourKind(si_no);
            switch ( viewTypeState )
            {
                case GameSessionKind.sng_game:
                        // For sng the start line shows the localized auto-start text with max_seat
                        // inserted, e.g. a max_seat of 6 fills the placeholder with "6".
                        if(UnityExtensions.IsValid(_tour_start_text))
                        {
                            _tour_start_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_autostart_players"), _pk.max_seat.ToString());
                        }
                    break;
                case GameSessionKind.mtt_game:
                    TableSessionEvent tourState = _pk.state;

                    // Before the tournament starts only the total (max) is shown; afterwards it
                    // reads min/max, e.g. 120 and 500 gives "120/500" with grouping applied.
                    if (tourState == TableSessionEvent.view || tourState == TableSessionEvent.Registration)
                    {
                        if (UnityExtensions.IsValid(_tour_player_count))
                        {
                            _tour_player_count.text = NumberFormatting.FormatGrouped(_pk.max);
                        }
                    }
                    else
                    {
                        if (UnityExtensions.IsValid(_tour_player_count))
                        {
                            _tour_player_count.text = string.Format("{0}/{1}", NumberFormatting.FormatGrouped(_pk.min), NumberFormatting.FormatGrouped(_pk.max));
                        }
                    }
                    break;
                default:
                    break;
            }

            // UpdateStateText runs directly here so a fresh bind always redraws the label.
            // CheckDispState then records nothing new unless the state differs from _prev_state.
            UpdateStateText();
            CheckDispState();

            // _bountyObj shows for any bounty type other than None2, and the ko and progressive
            // badges add to it, so a ko tournament shows two badges.
            _bountyObj.SetActive(_pk.bounty_ty != CountryGroup.None2);
            _koBountyObj.SetActive(_pk.bounty_ty == CountryGroup.ko);
            _pkoBountyObj.SetActive(_pk.bounty_ty == CountryGroup.Progressive);
            // The multi-day badge shows whenever multiday_step is not its type's default value.
            _multiDayObj.SetActive(_pk.multiday_step != default);

            UnityExtensions.ToExisting(_tour_private_game_yn).SetActive(_pk.private_yn);

            UiTextHelpers.FitHorizontalGroupWidth(_tour_title_layout);
            _tour_title_text.SetText(title);

            _multiDayText.text = GeneralExtensions.GetDisplayName(_pk.multiday_step);

            // A buy-in of zero or less is shown as freeroll, and no blind values are added.
            if (_pk.buyin <= 0)
            {
                _tour_buy_in_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_freeroll"));
            }
            else
            {
                if (_pk.bounty_ty != CountryGroup.None2)
                {
                    // With a bounty, the shown amount is buyin plus BigBlind plus SmallBlind, e.g.
                    // 100 + 10 + 20 shows 130. Without one only BigBlind is added, giving 110.
                    _tour_buy_in_text.text = $"{NumberFormatting.FormatClubChip(_club_no, _pk.buyin + _pk.BigBlind + _pk.SmallBlind, ScalingMode.Auto)}";
                }
                else
                {
                    _tour_buy_in_text.text = $"{NumberFormatting.FormatClubChip(_club_no, _pk.buyin + _pk.BigBlind, ScalingMode.Auto)}";
                }
            }

            _tour_prize_text.text = $"{NumberFormatting.FormatClubChip(_club_no, _pk.prize_pool, ScalingMode.Auto)}";

            // Sng shows the time row and hides the player row, mtt shows both and overwrites the
            // start text with the formatted start_time, and any other kind hides both.
            switch ( PokerGameExtensions.GetTourKind(si_no) )
                {
                    case GameSessionKind.sng_game:
                        if (UnityExtensions.IsValid(_go_tour_time))
                        {
                            UnityExtensions.ToExisting(_go_tour_time).SetActive(true);
                        }
                        if (UnityExtensions.IsValid(_go_tour_players))
                        {
                            _go_tour_players.SetActive(false);
                        }
                        break;
                    case GameSessionKind.mtt_game:
                        if (UnityExtensions.IsValid(_go_tour_time))
                        {
                            _go_tour_time.SetActive(true);
                        }
                        if (UnityExtensions.IsValid(_go_tour_players))
                        {
                            _go_tour_players.SetActive(true);
                        }

                        if (UnityExtensions.IsValid(_tour_start_text))
                        {
                            _tour_start_text.text = TimeHelpers.FormatUnixDateMinute(_pk.start_time);
                        }
                        break;
                    default:
                        if (UnityExtensions.IsValid(_go_tour_time))
                        {
                            _go_tour_time.SetActive(false);
                        }
                        if (UnityExtensions.IsValid(_go_tour_players))
                        {
                            _go_tour_players.SetActive(false);
                        }
                        break;
                }

            DisplayColorByState(si_no);
        }

        /// <summary>
        /// Resets the public flag at startup, so any value set in the inspector is replaced by
        /// false until SetDisp supplies one.
        /// </summary>
        private void Awake()
        {
            _multiview_scroll_yn = false;
        }

        /// <summary>
        /// Returns the table number from the last bound packet, or 0 before any bind.
        /// </summary>
        public int GetTableNo()
        {
            return _table_no;
        }

        /// <summary>
        /// Fills the cash layout: option icons, title (truncated to fit), blinds and ante, buy-in,
        /// seated and maximum player counts with a fill slider, state colours, the time line and
        /// the game-rule badges.
        /// </summary>
        public void SetRingGameItem(TableTypeId si_no, ClubPackets._s_club_game_data game_info)
        {
            _ringGameLabel.SetSiNo(si_no);

            string _title = _pk.name;
            string _min = _pk.min.ToString();
            string _max = _pk.max.ToString();
            string _buyIn = NumberFormatting.FormatChipsForMode(false, _club_no, _pk.buyin);

            _rg_option_objs[0].SetActive(_pk.restrict_ip);
            _rg_option_objs[1].SetActive(_pk.restrict_gps);
            _rg_option_objs[2].SetActive(_pk.VpipThreshold != 0);
            _rg_option_objs[3].SetActive(_pk.call_time_yn);

            UiTextHelpers.SetTextTruncated(_game_title_text, _title);

            if (null != _private_game_yn)
            {
                _private_game_yn.SetActive(_pk.private_yn);
            }

            _game_blind_text.text = NumberFormatting.FormatBlindAnte(false, _club_no, _pk.SmallBlind, _pk.BigBlind, _pk.ante, _pk.SiteNo);
            _game_buy_in_Text.text = _buyIn;

            _game_player_text.text = NumberFormatting.FormatGroupedText(_min) + "/" + NumberFormatting.FormatGroupedText(_max);
            // Cast to float before dividing so the fill is fractional, e.g. min 3 and max 9 gives
            // 0.333 rather than integer 0.
            _game_player_slider.UpdateDisp((float)_pk.min / _pk.max);
            DisplayColorByState(si_no);

            // In the not-started branch is_start is false, so the ternary resolves to time_length
            // and shows it as a plain duration. Once started, the remaining seconds until
            // expire_time are shown and OnSecond keeps them current.
            if (!_pk.is_start)
            {
                if (null != _game_start_time)
                {
                    _game_start_time.text = TimeHelpers.FormatHoursMinutesSeconds(_pk.is_start ? _pk.expire_time : _pk.time_length);
                }
            }
            else
            {
                _game_start_time.text = TimeHelpers.FormatHoursMinutesSeconds(TimeHelpers.WholeSecondsUntil( TimeHelpers.UnixToLocalDate(_pk.is_start ? _pk.expire_time : _pk.time_length, true) ) );
            }

            _straddle_obj.SetActive(_pk.straddle_yn);
            _db_obj.SetActive(_pk.double_board_yn);
            // The two bomb pot badges are mutually exclusive by type: normal shows one and
            // double_board shows the other.
            _bp_obj.SetActive(_pk.bomb_pot_ty == BoardType.normal);
            _bp_db_obj.SetActive(_pk.bomb_pot_ty == BoardType.double_board);
            _bbjObj.SetActive(_pk.jackpot_yn);
        }
        /// <summary>
        /// Join entry point. Cash tables first close the expanded panel on standalone builds and
        /// then request game-server info with a create-data object built from the packet.
        /// Tournaments and sng go through StartMttState.
        /// </summary>
        public void OnClickEnter()
        {
            if (null == _pk)
            {
                return;
            }

            if (PokerGameExtensions.IsCashTable(_pk.SiteNo))
            {
                if (AppEnvironment.IsStandaloneBuild() && UnityExtensions.IsValid(_scroll))
                {
                    _scroll.Draw_CloseExpand(_table_no, true);
                }

                NetworkHub.Sender.GetGsInfoBefore(_club_no, _pk.tour_no, _pk.table_no, new HoldemTableCreateData(_club_no, _pk));
            }
            else if (PokerGameExtensions.IsTournamentOrSng(_pk.SiteNo))
            {
                // Public tournaments, or private ones whose tour_no is registered in the key
                // registry, send the stage info built from the packet with the final flag false.
                // Other private ones send true and no stage info.
                if (!_pk.private_yn || ClubPermissions.KeyRegistry.IsRegistered(_pk.tour_no, 0))
                {
                    NetworkHub.Sender.StartMttState(-1, _pk.tour_no, Singleton2<TournamentRegistry>.Instance.GetEntryNo(_pk.tour_no), _pk.SiteNo, ClubPermissions.IsManagerOrMaster(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_club_no)), Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_club_no), _club_no,
                                                                    FSMonoSingleton<DataManager>.Instance.alloc_sequential_key(),
                                                                    true,
                                                                    false,
                                                                    TourInfo.FromClubGameStage(_pk));
                }
                else
                {
                    NetworkHub.Sender.StartMttState(-1, _pk.tour_no, Singleton2<TournamentRegistry>.Instance.GetEntryNo(_pk.tour_no), _pk.SiteNo, ClubPermissions.IsManagerOrMaster(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_club_no)), Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_club_no), _club_no,
                                                                    FSMonoSingleton<DataManager>.Instance.alloc_sequential_key(),
                                                                    true,
                                                                    true,
                                                                    null);
                }
                return;
            }
        }

        /// <summary>
        /// Forwards a wait-list cancel response to the shared panel only when this row owns the
        /// open panel and the response is for this row's table.
        /// </summary>
        public void Draw_P_Club_RG_Detail_Wait_List_Cancel_RES(ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES res)
        {
            if (IsExpanded() == false)
            {
                return;
            }

            if (null == res)
            {
                return;
            }

            if (res.table_no == _table_no)
            {
                _scroll.GetExpand().Draw_P_Club_RG_Detail_Wait_List_Cancel_RES(res);
            }
        }

        // 1초에 한번씩 불리는 함수
        public void OnSecond()
        {
            if (null == _pk)
            {
                return;
            }

            // 토너먼트는 1초마다 시간 더해주는 것 필요
            if (!PokerGameExtensions.IsCashTable(_pk.SiteNo))
            {
                // Every non-cash row recomputes its status line each tick because its countdowns
                // and elapsed times change every second.
                CheckDispState();
                return;
            }

            // Cash rows only tick after the game has started. The ternary then always takes
            // expire_time, so the text counts down to expiry.
            if (_pk.is_start)
            {
                _game_start_time.text = TimeHelpers.FormatHoursMinutesSeconds(TimeHelpers.WholeSecondsUntil( TimeHelpers.UnixToLocalDate(_pk.is_start ? _pk.expire_time : _pk.time_length, true) ) );
            }
        }

        /// <summary>
        /// Mirror of the cancel handler for wait-list add responses, with the same ownership and
        /// table-number filters.
        /// </summary>
        public void Draw_P_Club_RG_Detail_Wait_List_Add_RES(ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES res)
        {
            if (IsExpanded() == false)
            {
                return;
            }

            if (null == res)
            {
                return;
            }

            if (res.table_no == _table_no)
            {
                _scroll.GetExpand().Draw_P_Club_RG_Detail_Wait_List_Add_RES(res);
            }
        }

        /// <summary>
        /// Same value as GetTableNo: the bound table number, which is 0 until a packet has been
        /// bound.
        /// </summary>
        public int GetTableNo_OrZero()
        {
            return _table_no;
        }

        /// <summary>
        /// Full bind from the scroll: stores the scroll, theme and index, binds the data, then
        /// applies the expand state. A null scroll or packet returns before anything is stored,
        /// leaving the row's earlier state intact.
        /// </summary>
        public void SetDisp(Lobby_Club_Game_List_Scroll scroll, int itemIndex, int club_no, ClubPackets._s_club_game_data game_info, bool multiview_scroll_yn, bool yn)
        {
            if (null == scroll || null == game_info)
            {
                return;
            }

            _scroll = scroll;
            _multiview_scroll_yn = multiview_scroll_yn;
            // The multi-view list uses the white theme and every other list uses the dark theme;
            // colour lookups in the state and text methods read this field.
            _colorTheme = _multiview_scroll_yn ? ColorPalettes.Color.WHITE_THEME : ColorPalettes.Color.DARK_THEME;
            _index = itemIndex;

            SetDisp(club_no, game_info);
            SetExpand(yn);
        }
        /// <summary>
        /// Binds data without touching the scroll or theme. It stores club, table and packet, then
        /// shows exactly one child layout, ring for cash tables and tour otherwise, before filling
        /// it.
        /// </summary>
        public void SetDisp(int club_no, ClubPackets._s_club_game_data game_info)
        {
            if (null == game_info)
            {
                // With no packet, a row whose layouts are both hidden has its ring layout shown so
                // the row is not left blank; otherwise the display is left unchanged.
                if (_ring_child_obj.activeSelf == false && _tour_child_obj.activeSelf == false)
                {
                    _ring_child_obj.SetActive(true);
                }
                return;
            }
            this.gameObject.SetActive(true);
            _table_no = game_info.table_no;
            _club_no = club_no;
            _pk = game_info;

            TableTypeId si_no = game_info.SiteNo;
            // A packet with SiteNo none is stored but neither layout is toggled or filled, so the
            // children keep whatever they last showed.
            if (si_no == TableTypeId.none)
            {
                ErrorDisp();
                return;
            }
            else if (PokerGameExtensions.IsCashTable(game_info.SiteNo))
            {
                _ring_child_obj.SetActive(true);
                _tour_child_obj.SetActive(false);
                SetRingGameItem(si_no, game_info);
            }
            else
            {
                _ring_child_obj.SetActive(false);
                _tour_child_obj.SetActive(true);
                Create_Tournament_GameItem(si_no, game_info);
            }
        }
        private void ErrorDisp()
        {

        }

        /// <summary>
        /// Pushes the scroll's detail packet into the shared panel. It returns without drawing
        /// unless this row owns the visible panel, a detail packet exists and that packet is for
        /// this row's table.
        /// </summary>
        public void Draw_P_Club_RG_Detail_Update_INFO()
        {
            if (IsExpanded() == false)
            {
                return;
            }

            if (null == _scroll)
            {
                return;
            }

            if (null == _scroll._detail_pk)
            {
                return;
            }

            if (_scroll._detail_pk.table_no != _table_no)
            {
                return;
            }

            // Passes both the list packet and the detail packet, so the panel combines list-level
            // data with the detail fetched for this table.
            _scroll.GetExpand().SetDisp(_club_no, _pk, _scroll._detail_pk);
        }

        /// <summary>
        /// Follows the same flow as SetDisp, but leaves the children hidden when no data is given.
        /// </summary>
        public void SetDisp_V2(int club_no, ClubPackets._s_club_game_data game_info)
        {
            if (null == game_info)
            {
                if (_ring_child_obj.activeSelf == false && _tour_child_obj.activeSelf == false)
                {
                    _ring_child_obj.SetActive(false);
                }
                return;
            }
            this.gameObject.SetActive(true);
            _table_no = game_info.table_no;
            _club_no = club_no;
            _pk = game_info;

            TableTypeId si_no = game_info.SiteNo;
            if (si_no == TableTypeId.none)
            {
                ErrorDisp();
                return;
            }
            else if (PokerGameExtensions.IsCashTable(game_info.SiteNo))
            {
                _ring_child_obj.SetActive(true);
                _tour_child_obj.SetActive(false);

                SetRingGameItem(si_no, game_info);
            }
            else
            {
                _ring_child_obj.SetActive(false);
                _tour_child_obj.SetActive(true);

                Create_Tournament_GameItem(si_no, game_info);
            }
        }

        /// <summary>
        /// True only when this row is the recorded owner of the shared panel and the panel object
        /// itself is active; without a valid scroll it is false.
        /// </summary>
        public bool IsExpanded()
        {
            if (UnityExtensions.IsValid(_scroll) == false)
            {
                return false;
            }

            Lobby_Club_Game_List_Item_Expand expand = _scroll.GetExpand();
            return expand.IsMine(this) && expand.gameObject.activeSelf;
        }

        /// <summary>
        /// Same routing as OnClick: non-cash or unbound rows are ignored and the scroll toggles the
        /// view holder at this row's index.
        /// </summary>
        public void OnClickRG_Expand()
        {

            if (null == _pk || !PokerGameExtensions.IsCashTable(_pk.SiteNo))
            {
                return;
            }
            if (null != _scroll)
            {
                GameListHolderBase visualHolder = _scroll.GetItemViewsHolderIfVisible(_index);
                _scroll.OnExpandCollapseButtonClicked((ClubGameListItemView)visualHolder);
            }
        }

        /// <summary>
        /// Sets the tournament state word and its background gradient. view and Registration are
        /// chosen by state; every other state is split by lr_state into lr time, standby or
        /// running. Gradient slots 0 to 4 line up with the TOUR_TXT colour slots used in
        /// CheckDispState.
        /// </summary>
        private void UpdateStateText()
        {
            switch (_pk.state)
            {
                case TableSessionEvent.view:             // 오픈
                    _tour_state_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_status_announced");
                    _tour_state_bg_image.GetComponent<UIGradient>().SetColor(_colorTheme.CLUB_GAME_LIST.TOUR_STATE_GRADIENT[0][0], _colorTheme.CLUB_GAME_LIST.TOUR_STATE_GRADIENT[0][1]);
                    break;
                case TableSessionEvent.Registration:     // 등록중
                    _tour_state_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_status_registering");
                    _tour_state_bg_image.GetComponent<UIGradient>().SetColor(_colorTheme.CLUB_GAME_LIST.TOUR_STATE_GRADIENT[1][0], _colorTheme.CLUB_GAME_LIST.TOUR_STATE_GRADIENT[1][1]);
                    break;
                default:
                    if (_pk.lr_state == TimerState.time)
                    {
                        _tour_state_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_status_lr"); // L.R
                        _tour_state_bg_image.GetComponent<UIGradient>().SetColor(_colorTheme.CLUB_GAME_LIST.TOUR_STATE_GRADIENT[2][0], _colorTheme.CLUB_GAME_LIST.TOUR_STATE_GRADIENT[2][1]);
                    }
                    else if (_pk.lr_state == TimerState.standby)
                    {
                        _tour_state_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_standby"); // Standby
                        _tour_state_bg_image.GetComponent<UIGradient>().SetColor(_colorTheme.CLUB_GAME_LIST.TOUR_STATE_GRADIENT[4][0], _colorTheme.CLUB_GAME_LIST.TOUR_STATE_GRADIENT[4][1]);
                    }
                    else
                    {
                        _tour_state_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_status_running"); // Running
                        _tour_state_bg_image.GetComponent<UIGradient>().SetColor(_colorTheme.CLUB_GAME_LIST.TOUR_STATE_GRADIENT[3][0], _colorTheme.CLUB_GAME_LIST.TOUR_STATE_GRADIENT[3][1]);
                    }
                    break;
            }
        }

        /// <summary>
        /// Applies per-game-type colours: slider sprite, the my-position markers and the theme
        /// profile chosen by game type and by whether the player has joined this table.
        /// </summary>
        private void DisplayColorByState(TableTypeId si_no)
        {
            _game_player_img.sprite = PokerGameExtensions.GetSliderGradientSprite(si_no);

            // Joined status is looked up by tour, table and club numbers, and both layouts'
            // markers are toggled so whichever child is visible reflects it.
            bool complex_my_position_yn = Singleton2<TableManager>.Instance.IsTableJoined(_pk.tour_no, _pk.table_no, _club_no);
            _rg_my_position_img.gameObject.SetActive(complex_my_position_yn);
            _tg_my_position_img.gameObject.SetActive(complex_my_position_yn);

            var value = _colorTheme.CLUB_GAME_LIST.ResolveProfileByDescriptor(si_no, complex_my_position_yn, true);
            // Tournament rows tint only their marker; cash rows also tint the blind and buy-in
            // texts with the profile's common text colour. Unparseable colours fall back to the
            // given opaque black string.
            if ( PokerGameExtensions.IsTournamentOrSng(si_no) )
            {
                _tg_my_position_img.color = NumberFormatting.ParseHexColor( value.SELECTION_LINE, "#000000FF" );
            }
            else
            {
                _rg_my_position_img.color = NumberFormatting.ParseHexColor( value.SELECTION_LINE, "#000000FF" );
                _game_blind_text.color = NumberFormatting.ParseHexColor(value.COMMON_TEXT, "#000000FF");
                _game_buy_in_Text.color = NumberFormatting.ParseHexColor(value.COMMON_TEXT, "#000000FF");
            }
        }

        /// <summary>
        /// Removes what OnEnable added, so rows deactivated by the scroll stop receiving detail
        /// signals and per-second ticks.
        /// </summary>
        private void OnDisable()
        {
            Add_Signal_Handler(false); ;

            TimeEvents.onSecond.RemoveListener(new UnityAction(OnSecond));
        }
    }
}
