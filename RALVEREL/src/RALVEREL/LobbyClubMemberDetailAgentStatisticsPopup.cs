/*
 * Shows one agent's statistics popup. ShowPopup reads the "show_data" parameter and sends an agent
 * statistics request. The reply goes through ResDataInfo to ResfreshView, which fills the profile,
 * the downline counts and the credit and chip totals by role ("A" or "X"), caches the overall rows
 * under All2 and shows the total period. The period buttons and the game-type filter then read a
 * cache keyed by game type and period, where each entry stays fresh for StatCacheSec. A missing or
 * expired entry sends a filter request, and its reply is stored and drawn. GameType reads
 * _filterInfo, which Start builds, so the cache and the requests depend on Start having run.
 */
using RALVEREL;
using tortenia;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubMemberDetailAgentStatisticsPopup : FullPopupMonoBehaviour
    {
        /// <summary>
        /// Number of seconds a cached (game type, period) row counts as fresh. ResDataStat restarts
        /// that entry's timer at this length each time it stores the row.
        /// </summary>
        private const float StatCacheSec = 30.0f;
        /// <summary>
        /// Placeholder for stats with no cached row, and for the sub-agent fields when the role is
        /// "A".
        /// </summary>
        private const string Empty = "-";

        /// <summary>
        /// Arguments passed in under the key "show_data" and read in ShowPopup. When ClubNo equals
        /// AgentClubNo, the grant-credit button is shown.
        /// </summary>
        public class ShowDataParams
        {
            public readonly int ClubNo;
            public readonly int AgentClubNo;
            public readonly long AgentNo;
            public readonly ClubPackets._s_club_profile Profile;
            public readonly string Role;

            public ShowDataParams(int inClubNo, int inAgentClubNo, long inAgentNo, ClubPackets._s_club_profile inProfile, string inRole)
            {
                ClubNo = inClubNo;
                AgentClubNo = inAgentClubNo;
                AgentNo = inAgentNo;
                Profile = inProfile;
                Role = inRole;
            }
        }


        [SerializeField]
        Text _titleText;

        [SerializeField, Header("Profile")]
        UIAvatar _avatarUi;
        [SerializeField]
        Text _userNameText;
        [SerializeField]
        Text _userIDText;
        [SerializeField]
        Button _grantCreditButton;

        [SerializeField, Header("Downline")]
        GameObject _downlineTitleObj;
        [SerializeField]
        Text _downlineValueText;
        [SerializeField]
        GameObject _subAgentTitleObj;
        [SerializeField]
        Text _subAgentValueText;
        [SerializeField]
        GameObject _subAgentDonwlineTitleObj;
        [SerializeField]
        Text _subAgentDownlineValueText;

        [SerializeField, Header("Super Agent"), Header("Creadits & Chips")]
        GameObject _superAgentCreditChipsObj;
        [SerializeField]
        Text _superAgentCreditsText;
        [SerializeField]
        Text _superAgentSubAgentCreditsText;
        [SerializeField]
        Text _superAgentTotalCreditsText;
        [SerializeField, Space]
        Text _superAgentChipsText;
        [SerializeField]
        Text _superAgentSubAgentChipsText;
        [SerializeField]
        Text _superAgentSADownlineChipsText;
        [SerializeField]
        Text _superAgentSubAgentDownlineChipsText;
        [SerializeField]
        Text _superAgentTotalChipsText;

        [SerializeField, Header("Agent")]
        GameObject _agentCreditChipsObj;
        [SerializeField]
        Text _agentCreditsText;
        [SerializeField, Space]
        Text _agentChipsText;
        [SerializeField]
        Text _agentDownlineChipsText;
        [SerializeField]
        Text _agentTotalChipsText;

        [SerializeField, Header("Game Info")]
        public GGToggleGroup _statToggle;
        [SerializeField]
        GGButtonEx3[] _durationButtons;
        [SerializeField]
        Text _customText;
        [SerializeField]
        GGButtonEx3 _customButton;

        [SerializeField]
        Text _handsText;
        [SerializeField]
        Text _feeText;
        [SerializeField]
        Text _winningText;

        /// <summary>
        /// Index of the period toggle to reselect: 0 is total, 1 is today and 2 is custom, in the
        /// same order as the _durationButtons listeners wired in Start.
        /// </summary>
        int _memToggleIdx = 0;
        /// <summary>
        /// Period whose numbers are on screen. Replies to filter requests are drawn for this
        /// period.
        /// </summary>
        PeriodKind _currentDateType;

        /// <summary>
        /// Range last chosen in the date picker. It is passed back as the picker's default, and the
        /// end is sent one day later.
        /// </summary>
        DateTime _startTime = DateTime.Today;
        DateTime _endTime = DateTime.Today;

        /// <summary>
        /// Statistic rows keyed first by game type, then by period. ResDataStat writes them and
        /// RefreshDateData reads them.
        /// </summary>
        readonly DoubleKeyDictionary<GameCategory2, PeriodKind, PokerPackets2._s_agent_statistics_date_data> _statDict
            = new DoubleKeyDictionary<GameCategory2, PeriodKind, PokerPackets2._s_agent_statistics_date_data>();

        /// <summary>
        /// One timer per cached row. A missing or expired timer makes ReqDate and OnClickFilter
        /// send a request instead of reading _statDict.
        /// </summary>
        readonly DoubleKeyDictionary<GameCategory2, PeriodKind, CooldownTimer> _statTimerDict
            = new DoubleKeyDictionary<GameCategory2, PeriodKind, CooldownTimer>();

        ShowDataParams _showData;

        [SerializeField]
        Button _filterButton;
        [SerializeField]
        Text _filterText;
        [SerializeField]
        UIFilter _filter;

        /// <summary>
        /// Game-type filter list built in Start. _selectFilterIdx indexes its data array and
        /// decides GameType.
        /// </summary>
        FilterInfo _filterInfo;
        int _selectFilterIdx = 0;
        
        /// <summary>
        /// Role "A" shows the agent block. Role "X" shows the super-agent block with credit and
        /// chip totals. Any other role hides both blocks.
        /// </summary>
        void ResDataClubAgentDetail(ClubPackets._s_club_agent_detail inKlubData)
        {
            switch (_showData.Role)
            {
                case "A":
                    _superAgentCreditChipsObj.SetActive(false);
                    _agentCreditChipsObj.SetActive(true);

                    _agentCreditsText.text = NumberFormatting.FormatClubChip(_showData.ClubNo, inKlubData.agent_credit, ScalingMode.Auto);
                    _agentChipsText.text = NumberFormatting.FormatClubChip(_showData.ClubNo, inKlubData.agent_chips, ScalingMode.Auto);
                    _agentDownlineChipsText.text = NumberFormatting.FormatClubChip(_showData.ClubNo, inKlubData.downline_sum_chips, ScalingMode.Auto);
                    // The agent's total is its own chips plus its downline chips. For example, 100
                    // and 250 give 350 before formatting.
                    _agentTotalChipsText.text = NumberFormatting.FormatClubChip(_showData.ClubNo, inKlubData.agent_chips + inKlubData.downline_sum_chips, ScalingMode.Auto);
                    break;

                case "X":
                    _superAgentCreditChipsObj.SetActive(true);
                    _agentCreditChipsObj.SetActive(false);

                    _superAgentCreditsText.text = NumberFormatting.FormatClubChip(_showData.ClubNo, inKlubData.agent_credit, ScalingMode.Auto);
                    _superAgentSubAgentCreditsText.text = NumberFormatting.FormatClubChip(_showData.ClubNo, inKlubData.sub_agent_credit, ScalingMode.Auto);
                    // The credit total adds the super agent's credit to its sub-agents' credit.
                    _superAgentTotalCreditsText.text = NumberFormatting.FormatClubChip(_showData.ClubNo, inKlubData.agent_credit + inKlubData.sub_agent_credit, ScalingMode.Auto);
                    
                    _superAgentChipsText.text = NumberFormatting.FormatClubChip(_showData.ClubNo, inKlubData.agent_chips, ScalingMode.Auto);
                    _superAgentSubAgentChipsText.text = NumberFormatting.FormatClubChip(_showData.ClubNo, inKlubData.sub_agent_sum_chips, ScalingMode.Auto);
                    _superAgentSADownlineChipsText.text = NumberFormatting.FormatClubChip(_showData.ClubNo, inKlubData.downline_sum_chips, ScalingMode.Auto);
                    _superAgentSubAgentDownlineChipsText.text = NumberFormatting.FormatClubChip(_showData.ClubNo, inKlubData.sub_agent_downline_sum_chips, ScalingMode.Auto);
                    // The chip total adds all four chip sources shown above it, for example 10 +
                    // 20 + 30 + 40 = 100.
                    _superAgentTotalChipsText.text = NumberFormatting.FormatClubChip(_showData.ClubNo, inKlubData.agent_chips + inKlubData.sub_agent_sum_chips + inKlubData.downline_sum_chips + inKlubData.sub_agent_downline_sum_chips, ScalingMode.Auto);
                    break;

                default:
                    _superAgentCreditChipsObj.SetActive(false);
                    _agentCreditChipsObj.SetActive(false);
                    break;
            }
        }

        /// <summary>
        /// An index past the end of the filter list falls back to All2. Otherwise the entry's etc
        /// object is cast to GameCategory2.
        /// </summary>
        GameCategory2 GameType
        {
            get
            {
                if (_selectFilterIdx < _filterInfo.data.Length)
                {
                    return (GameCategory2)_filterInfo.data[_selectFilterIdx].etc;
                }
                return GameCategory2.All2;
            }
        }

        /// <summary>
        /// Selects the first filter entry whose etc holds the given type. If no entry matches, both
        /// the filter and the index stay unchanged. It returns at once when the type is already
        /// selected.
        /// </summary>
        void SetGameType(GameCategory2 inType)
        {
            if (GameType == inType)
            {
                return;
            }

            for (int i = 0, icnt = _filterInfo.data.Length; i < icnt; i++)
            {
                GameCategory2 xType;

                object xObj = _filterInfo.data[i].etc;

                // Entries whose etc is not a GameCategory2 are skipped, so the cast below cannot
                // fail.
                if(xObj is GameCategory2)
                {
                    xType = (GameCategory2)xObj;

                    if (inType == xType)
                    {
                        _filter.FilterData = _filterInfo.data[i];

                        _selectFilterIdx = i;
                        break;
                    }
                }
            }
        }

        void OnEventToday()
        {
            _memToggleIdx = 1;
            ReqDate(PeriodKind.today);
        }

        void OnEventTotal()
        {
            _memToggleIdx = 0;
            ReqDate(PeriodKind.total);
        }

        /// <summary>
        /// Puts the previous toggle back without a callback, so the custom toggle is not shown as
        /// active before a range is picked. OnEventCustom selects index 2 once the picker returns.
        /// </summary>
        void OnEventCustomChange()
        {
            _statToggle.SetSelect(_memToggleIdx, false);
            Singleton2<PopupManager3>.Instance.ShowDatePickerPopup(SnapshotTiming.before, ManagerFunction.agent_statistics, _startTime, _endTime, 4, 90, OnEventCustom);
        }

        /// <summary>
        /// Requests stats for the current GameType. Only a custom period sends dates, and the end
        /// date is moved one day forward: a range ending on the 5th is sent as ending on the 6th.
        /// </summary>
        void ReqGameType()
        {
            if(_currentDateType == PeriodKind.custom)
            {
                NetworkHub.Sender.SendAgentStatisticsFilter(_showData.ClubNo, GameType, _showData.AgentNo, _showData.AgentClubNo,
                    TimeHelpers.ToDateTimeString(DateTime.Now, true), TimeHelpers.ToDashedDateString(_startTime), TimeHelpers.ToDashedDateString(_endTime.AddDays(1)));
            }
            else
            {
                NetworkHub.Sender.SendAgentStatisticsFilter(_showData.ClubNo, GameType, _showData.AgentNo, _showData.AgentClubNo,
                    TimeHelpers.ToDateTimeString(DateTime.Now, true), "", "");
            }
        }

        /// <summary>
        /// Fills hands, fee and winnings from the cache for the current game type and the given
        /// period. If no row is cached, all three show the "-" placeholder. It does not check
        /// whether the row has expired.
        /// </summary>
        void RefreshDateData(PeriodKind inDate)
        {
            GameCategory2 xType = GameType;

            if(_statDict.TryGetValue(xType, inDate, out PokerPackets2._s_agent_statistics_date_data xData))
            {
                _handsText.text = NumberFormatting.FormatGrouped(xData.hands);
                _feeText.text = NumberFormatting.FormatClubChip(_showData.ClubNo, xData.rake_fee, ScalingMode.Auto);
                _winningText.text = NumberFormatting.FormatChipDeltaColored(_showData.ClubNo, xData.winnings);
            }
            else
            {
                _handsText.text = Empty;
                _feeText.text = Empty;
                _winningText.text = Empty;
            }
        }

        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.ClubMemberAgentStatistics;
            }
        }

        /// <summary>
        /// Date-picker callback. It stores the range and labels the custom button as month/day
        /// pairs; for example, March 3 to March 9 shows "3/3 ~ 3/9". It always sends a request
        /// rather than reading the cache, because the cache is keyed by period kind and not by
        /// dates.
        /// </summary>
        void OnEventCustom(DateTime inSTime, DateTime inETime)
        {
            _memToggleIdx = 2;

            if (UnityExtensions.IsValid(_statToggle))
            {
                _statToggle.SetSelect(_memToggleIdx, false);
            }

            _startTime = inSTime;
            _endTime = inETime;

            if(UnityExtensions.IsValid(_customText))
            {
                _customText.text = $"{inSTime.Month}/{inSTime.Day} ~ {inETime.Month}/{inETime.Day}";
            }

            _currentDateType = PeriodKind.custom;

            ReqGameType();
        }

        public override void ResDataInfo(pk_encoder inObj)
        {
            base.ResDataInfo(inObj);

            switch (inObj)
            {
                // A full statistics reply rebuilds the whole view and resets the period to total.
                case ClubPackets3.P_Club_Agent_Statistics_RES xRes:
                    {
                        ResfreshView(xRes);
                    }
                    break;

                case ClubPackets3.P_Club_Agent_Statistics_Filter_RES inResFilter:
                    {
                        // The filter reply carries its game type. Selecting that type first makes
                        // ResDataStat, which keys on GameType, store the rows under the type the
                        // server answered for.
                        SetGameType(inResFilter.game_ty);

                        ResDataStat(inResFilter.statistics_data);
                        
                        RefreshDateData(_currentDateType);
                    }
                    break;

                // After chips are sent out or claimed back, the current type and period are
                // requested again without checking the cache.
                case ClubPackets3.P_Club_Agent_Send_Out_RES _:
                case ClubPackets3.P_Club_Agent_Claim_Back_RES _:
                    ReqGameType();
                    break;

            }
        }

        /// <summary>
        /// Choosing a preset period replaces any custom range, so the custom button goes back to
        /// its default label.
        /// </summary>
        void ReqDate(PeriodKind inDate)
        {
            _currentDateType = inDate;

            if (UnityExtensions.IsValid(_customText))
            {
                _customText.text = Singleton2<LocalizationManager>.Instance.Translate("btn_custom");
            }

            // 데이터가 없거나 지난 데이터면 다시 요청
            if (!_statTimerDict.ContainsKey2(GameType, inDate) || _statTimerDict[GameType, inDate].IsExpired())
            {
                ReqGameType();
            }
            else
            {
                RefreshDateData(_currentDateType);
            }
        }


        void OnEventFilterData()
        {
            Singleton2<PopupManager3>.Instance.ShowFilterPopup(_filterInfo, _selectFilterIdx, OnClickFilter, ThemeMode.Dark);
        }

        /// <summary>
        /// inResult indexes _filterInfo.data directly. The new type's cache is used for the period
        /// now on screen.
        /// </summary>
        void OnClickFilter(int inResult)
        {
            _filter.FilterData = _filterInfo.data[inResult];
            _selectFilterIdx = inResult;

            // As in ReqDate, the shown period's cache for the new type is used while it is fresh;
            // otherwise the type is requested.
            if (_statTimerDict.ContainsKey2(GameType, _currentDateType) && !_statTimerDict[GameType, _currentDateType].IsExpired())
            {
                RefreshDateData(_currentDateType);
            }
            else
            {
                ReqGameType();
            }

        }

        /// <summary>
        /// Opens the grant-credit popup for this agent with the role and profile passed in.
        /// </summary>
        void CallSendChips()
        {
            Singleton2<PopupManager3>.Instance.ShowClubGrantCredit(_showData.ClubNo, _showData.AgentNo, _showData.Role, _showData.Profile);
        }

        /// <summary>
        /// The listeners assume _durationButtons holds at least three buttons, in this order:
        /// total, today, custom. The separate custom button also opens the picker.
        /// </summary>
        protected override void Start()
        {
            base.Start();

            _durationButtons[0].onClick.AddListener(OnEventTotal);
            _durationButtons[1].onClick.AddListener(OnEventToday);
            _durationButtons[2].onClick.AddListener(OnEventCustomChange);
            _customButton.onClick.AddListener(OnEventCustomChange);

            _grantCreditButton.onClick.AddListener(CallSendChips);
            _filterButton.onClick.AddListener(OnEventFilterData);

            // The filter starts on entry 0, which sets both the label and the index that GameType
            // reads.
            _filterInfo = FilterBuilder.GetFilterInfo(DataCategory.GameType, Array.Empty<string>());
            _filterText.text = _filterInfo.data[0].field;
            _selectFilterIdx = 0;

            if (UnityExtensions.IsValid(_customText))
            {
                _customText.text = Singleton2<LocalizationManager>.Instance.Translate("btn_custom");
            }
        }

        /// <summary>
        /// Each row is stored under the current GameType and its own date_type. A timer is created
        /// once per key and restarted on every store, so the row stays fresh for StatCacheSec from
        /// then on.
        /// </summary>
        void ResDataStat(PokerPackets2._s_agent_statistics inDatas)
        {
            GameCategory2 xGameType = GameType;

            foreach (var itr in inDatas.data_list)
            {
                _statDict.Add2(xGameType, itr.date_type, itr);

                if (!_statTimerDict.TryGetValue(xGameType, itr.date_type, out CooldownTimer xTimer))
                {
                    xTimer = new CooldownTimer(StatCacheSec, true, true);
                    _statTimerDict.Add2(xGameType, itr.date_type, xTimer);
                }

                xTimer.RestartNow();
            }
        }

        /// <summary>
        /// Role "A" shows only the downline count; the sub-agent fields show "-" and are centred.
        /// Role "X" shows all three counts, left-aligned. Any other role hides the titles and
        /// clears the values.
        /// </summary>
        void ShowDownline(ClubPackets._s_club_agent_detail inData)
        {
            switch (_showData.Role)
            {
                case "A":
                    _downlineTitleObj.SetActive(true);
                    _downlineValueText.alignment = TextAnchor.MiddleLeft;
                    _downlineValueText.text = inData.downline_user_cnt.ToString();
                    _subAgentTitleObj.SetActive(false);
                    _subAgentValueText.alignment = TextAnchor.MiddleCenter;
                    _subAgentValueText.text = Empty;
                    _subAgentDonwlineTitleObj.SetActive(false);
                    _subAgentDownlineValueText.alignment = TextAnchor.MiddleCenter;
                    _subAgentDownlineValueText.text = Empty;
                    break;

                case "X":
                    _downlineTitleObj.SetActive(true);
                    _downlineValueText.alignment = TextAnchor.MiddleLeft;
                    _downlineValueText.text = inData.downline_user_cnt.ToString();
                    _subAgentTitleObj.SetActive(true);
                    _subAgentValueText.alignment = TextAnchor.MiddleLeft;
                    _subAgentValueText.text = inData.sub_agent_cnt.ToString();
                    _subAgentDonwlineTitleObj.SetActive(true);
                    _subAgentDownlineValueText.alignment = TextAnchor.MiddleLeft;
                    _subAgentDownlineValueText.text = inData.sub_agent_downline_cnt.ToString();
                    break;

                default:
                    _downlineTitleObj.SetActive(false);
                    _downlineValueText.text = string.Empty;
                    _subAgentTitleObj.SetActive(false);
                    _subAgentValueText.text = string.Empty;
                    _subAgentDonwlineTitleObj.SetActive(false);
                    _subAgentDownlineValueText.text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// SetGameType(All2) runs before ResDataStat so the overall rows are cached under All2. The
        /// total toggle is then selected without a callback, and the total period is drawn.
        /// </summary>
        void ResfreshView(ClubPackets3.P_Club_Agent_Statistics_RES inRes)
        {
            ShowProfile(inRes);

            ShowDownline(inRes.data);

            ResDataClubAgentDetail(inRes.data);

            SetGameType(GameCategory2.All2);
            ResDataStat(inRes.data.overall_data);

            _memToggleIdx = 0;
            _statToggle.SetSelect(_memToggleIdx, false);
            _currentDateType = PeriodKind.total;
            RefreshDateData(_currentDateType);
        }

        /// <summary>
        /// Each widget is updated only if it exists, so a layout without some of these fields still
        /// works.
        /// </summary>
        void ShowProfile(ClubPackets3.P_Club_Agent_Statistics_RES inRes)
        {
            if (UnityExtensions.IsValid(_avatarUi))
            {
                _avatarUi.SetProfileImage(new ProfileImage(inRes.data.agent, inRes.data.agent.user_membership));
                _avatarUi.SetNickName(inRes.data.agent.nickname);
                _avatarUi.SetCountryCode(inRes.data.agent.country_code);
            }

            if (_userNameText)
            {
                _userNameText.text = inRes.data.agent.nickname;
            }

            if (_userIDText)
            {
                _userIDText.text = NumberFormatting.FormatMemberId(inRes.data.agent.user_id, null);
            }
        }

        /// <summary>
        /// Resets the popup's offsets, reads the parameters, shows the grant button only when the
        /// agent belongs to the same club, and sets the title from the role. It then sends the
        /// first request, whose reply arrives through ResDataInfo.
        /// </summary>
        public override bool ShowPopup()
        {
            var rectTransform = this.transform.GetComponent<RectTransform> ();
            if (rectTransform != null)
            {
                UiTextHelpers.ResetOffsets(rectTransform);
            }				

            _showData = _vParam.Get<ShowDataParams>("show_data");

            UnityExtensions.SetActiveIfChanged(_grantCreditButton.gameObject, _showData.ClubNo == _showData.AgentClubNo);

            _titleText.text = ClubPermissions.GetStatisticsTitle(_showData.Role, "");

            NetworkHub.Sender.GetClubAgentStatistics(
                _showData.ClubNo
                , _showData.AgentNo
                , _showData.AgentClubNo
                , TimeHelpers.ToDateTimeString(DateTime.Now, true)
            );

            return true;
        }
    }
}
