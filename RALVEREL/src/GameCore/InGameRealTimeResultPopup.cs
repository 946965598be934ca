/*
 * Shows a live settlement summary for one in-game table: table name, blinds, game type, remaining
 * time, buy-in, winnings, VPIP and observer count. ShowPopup reads a ResultShowData stored under
 * "show_data" in the popup parameters, fills the fixed texts, starts the inner panel, builds the
 * jackpot banner view model and subscribes to club jackpot messages. Incoming packets arrive
 * through ResDataInfo, which updates this popup's texts by packet type and then passes every
 * packet on to the panel. ClosePopup disposes the subscriber and banner view model that ShowPopup
 * created, so ShowPopup must run first.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// 인게임 실시간 정산 팝업
    /// </summary>
    public class InGameRealTimeResultPopup : BasePopupMonoBehaviour
    {
        /// <summary>
        /// Table settings handed in by whoever opens the popup; every field is readonly except
        /// EndTime, which an auto-start game packet can replace.
        /// </summary>
        public class ResultShowData
        {
            public readonly int ClubNo;
            public readonly bool IsTour;
            public readonly TableTypeId SiNo;
            public readonly string TableName;
            public readonly string Restriction;
            public readonly string Blinds;
            /// <summary>
            /// Read as minutes, since SetDurationTime multiplies it by 60 to get seconds.
            /// </summary>
            public readonly int GameLength;
            public readonly bool UseJackpot;
            public readonly int GsNo;
            public readonly int TableNo;

            /// <summary>
            /// Unix time of the game's end; 0 means no end time is known yet, and SetDurationTime
            /// then shows the full GameLength instead.
            /// </summary>
            public long EndTime { get; set; }

            public ResultShowData(
            int clubNo,
            bool isTour,
            TableTypeId siNo,
            string tableName,
            string restriction,
            string blinds,
            long endTime,
            int gameLength,
            bool useJackpot,
            int gsNo,
            int tableNo
            )
            {
                ClubNo = clubNo;
                IsTour = isTour;
                SiNo = siNo;
                TableName = tableName;
                Restriction = restriction;
                Blinds = blinds;
                EndTime = endTime;
                GameLength = gameLength;
                UseJackpot = useJackpot;
                GsNo = gsNo;
                TableNo = tableNo;
            }
        }

        #region Inspector Serialized Private Fields

        [SerializeField]
        private Button _closeButton;
        [SerializeField]
        private Button _dimButton;

        [SerializeField]
        private BBJBanner _bbjBanner;
        [SerializeField]
        private InGameRealTimeResultPanel _panel;
        [SerializeField]
        private RectTransform _slideMove;

        [SerializeField]
        private RectTransform _panelRect;
        [SerializeField]
        private VerticalLayoutGroup _panelLayout;

        [SerializeField]
        private LayoutElement _winnerLayoutElement;
        /// <summary>
        /// Rows other than the winner row; their preferred heights and the spacing are subtracted
        /// from the panel height in Set_BBJ_Banner.
        /// </summary>
        [SerializeField]
        private LayoutElement[] _layoutElements;

        [SerializeField]
        private Text _table_name_text;
        [SerializeField]
        private Text _blinds_text;
        [SerializeField]
        private Text _game_type_text;
        [SerializeField]
        private Text _restriction_text;
        [SerializeField]
        private Text _remaining_time_text;
        [SerializeField]
        private Text _buyin_text;
        [SerializeField]
        private Text _winnings_text;
        [SerializeField]
        private Text _vpip_text;
        [SerializeField]
        private Text _Observers_head_text;

        #endregion Inspector Serialized Private Fields

        #region Private Variables

        /// <summary> 배너 뷰모델 </summary>
        private ClubActionButton _bbjBannerViewModel;

        /// <summary>
        /// Assigned in ShowPopup; the packet handlers, OnMessage and SetDurationTime all read it,
        /// so they depend on ShowPopup having run.
        /// </summary>
        private ResultShowData _showData;

        /// <summary>
        /// Disposed and recreated on each ShowPopup, so reopening the popup keeps a single jackpot
        /// subscription.
        /// </summary>
        private MessageSubscriber _clubSubscriber;

        #endregion Private Variables

        #region Properties

        public override PopupType2 PopupType
        {
            get { return PopupType2.InGameRealTimeResultPopup; }
        }

        #endregion Properties

        #region Private Methods

        #region Set/Reset

        private void SetPlayerInfo(int obsCount = 0)
        {
            // A count of 0 shows the text "label_ticket"; any other count is shown as a plain
            // number, e.g. 5 becomes "5".
            _Observers_head_text.text = (obsCount == 0) ? "label_ticket" : $"{string.Format("{0}", obsCount)}";
        }

        #endregion Set/Reset

        #region EventHandler

        private void OnClubGameStartPacket(ClubPackets2.P_Club_Game_Start_INFO packet)
        {
            // Only auto-start packets carry an expire time that is copied in; other start packets
            // leave the displayed time unchanged.
            if (packet.isAutoStart == true)
            {
                _showData.EndTime = packet.expireTime;
                SetDurationTime();
            }
        }

        /// <summary>
        /// 참석 자 리스트 응답
        /// </summary>
        /// <param name="packet"></param>
        private void OnRealtimeResultSpcPacket(ClubPackets2.P_Realtime_Result_Spc_INFO packet)
        {
            SetPlayerInfo(packet.users.Count);
        }

        private void OnRealtimeResultPacket(ClubPackets2.P_Realtime_Result_Player_INFO packet)
        {
            // Buy-in and winnings formatting depends on the tournament flag and the club; winnings
            // are also colored.
            _buyin_text.text = NumberFormatting.FormatChipsForMode(_showData.IsTour, _showData.ClubNo, packet.sum_buyin);
            _winnings_text.text = NumberFormatting.FormatColoredChips(_showData.IsTour, _showData.ClubNo, packet.winnings);
            _vpip_text.text = NumberFormatting.FormatVpip(packet.cur_vpip_bps);
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            // Desktop slides the anchored X to -1200 while other clients move the local X to 1620;
            // both take 0.5 seconds and call ClosePopup only on completion, so the popup stays
            // open until the slide ends.
            if (AppEnvironment.IsDesktopGameClient())
            {
                _slideMove.DOAnchorPosX(-1200f, 0.5f)
                    .SetEase(Ease.OutQuad)
                    .OnComplete(() => ClosePopup());
            }
            else
            {
                _slideMove.DOLocalMoveX(1620f, 0.5f)
                    .SetEase(Ease.OutQuad)
                    .OnComplete(() => ClosePopup());
            }
        }

        private void OnMessage(ClubModels.JackpotClubInfo clubJackpotInfo)
        {
            // The club messenger can carry jackpot updates for other clubs, so only those matching
            // this table's club change the banner.
            if (_showData.ClubNo != clubJackpotInfo.ClubNo)
            {
                return;
            }
            Set_BBJ_Banner(clubJackpotInfo.JackpotUse);
        }

        /// <summary>
        /// Called once from Start, so reopening the same instance does not stack duplicate click
        /// listeners.
        /// </summary>
        private void SetClickEvent()
        {
            if (UnityExtensions.IsValid(_dimButton))
            {
                _dimButton.onClick.AddListener(OnClickClose);
            }

            if (UnityExtensions.IsValid(_closeButton))
            {
                _closeButton.onClick.AddListener(OnClickClose);
            }
        }

        private void SetDurationTime()
        {
            if (_showData.EndTime == 0)
            {
                // No end time yet: e.g. GameLength 30 gives 1800 seconds, formatted as hours,
                // minutes and seconds.
                _remaining_time_text.text = TimeHelpers.FormatHoursMinutesSeconds(_showData.GameLength * 60);
            }
            else {
                // Converts EndTime to a local date and counts whole seconds until it; the text is
                // set once here and is refreshed only when this method is called again.
                _remaining_time_text.text = TimeHelpers.FormatHoursMinutesSeconds(TimeHelpers.WholeSecondsUntil(TimeHelpers.UnixToLocalDate(_showData.EndTime, false)));
            }
        }

        /// <summary>
        /// 팝업 오픈 시 1회 실행 하는 Coroutines
        /// </summary>
        /// <returns></returns>
        private IEnumerator OpenPopupCoroutine()
        {
            // 팝업 오픈 연출 재생 딜레이 시간
            yield return new WaitForSeconds(0.03f);

            // Runs after a 0.03 second delay so the text is set once the open animation has
            // started.
            SetDurationTime();

            yield return new WaitForSeconds(0.03f);
        }

        private void Set_BBJ_Banner(bool useJackpot)
        {
            _bbjBanner.SetActive(useJackpot);

            // The winner row takes whatever height is left: e.g. a 600 high panel with 3 elements,
            // spacing 10 and preferred heights summing to 300 gives 600 - 30 - 300 = 270.
            _winnerLayoutElement.preferredHeight = _panelRect.rect.height - _layoutElements.Length * _panelLayout.spacing
                - _layoutElements.Sum(x => x.preferredHeight);
        }
        #endregion EventHandler

        #endregion Private Methods

        #region Public Methods

        public override void ResDataInfo(tortenia.pk_encoder info)
        {
            // The base class handles the packet before this popup and its panel react to it.
            base.ResDataInfo(info);

            switch (info)
            {
                case ClubPackets2.P_Realtime_Result_Player_INFO player:
                    OnRealtimeResultPacket(player);
                    break;

                case ClubPackets2.P_Realtime_Result_Spc_INFO spc:
                    OnRealtimeResultSpcPacket(spc);
                    break;

                case ClubPackets2.P_Club_Game_Start_INFO start:
                    OnClubGameStartPacket(start);
                    break;
            }

            // Every packet, including types not matched above, is forwarded to the panel.
            _panel.ResDataInfo(info);
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();

            // 팝업 오픈 연출
            _slideMove.DOAnchorPosX(0f, 0.17493f).SetEase(Ease.OutQuad);
            // Falls back to -1 when the parameters hold no key; this key is later used to refocus
            // the waiting table.
            _gcKey = BundleExtensions.GetGcKey(_vParam, -1L);

            // Must be present, since everything below reads it.
            _showData = _vParam.Get<ResultShowData>("show_data");

            _table_name_text.text = _showData.TableName;
            _blinds_text.text = _showData.Blinds;
            _restriction_text.text = _showData.Restriction;
            _game_type_text.text = string.Format("<color={0}>{1}</color>", ColorPalettes.Color.DARK_THEME.CLUB_GAME_LIST.ResolveProfileByDescriptor(_showData.SiNo, true, false).COMMON_TEXT, PokerGameExtensions.GetTableGameName(_showData.SiNo));

            StartCoroutine(OpenPopupCoroutine());

            // Init gives the panel its club, table and mode before Enter starts it.
            _panel.Init(_showData.ClubNo, _gcKey, _showData.SiNo, _showData.IsTour, _showData.GsNo, _showData.TableNo);
            _panel.Enter();

            // A fresh view model is built on each show and disposed again in ClosePopup.
            _bbjBannerViewModel = new ClubActionButton(_showData.ClubNo, ContextHelper.GetServiceContainer(), _gcKey);
            _bbjBanner.SetViewModel(_bbjBannerViewModel);

            // 잭팟 배너 받아서 잭팟 배너 활성화/비활성화 처리
            Set_BBJ_Banner(_showData.UseJackpot);

            // Releases the subscription from an earlier ShowPopup before making a new one.
            if (_clubSubscriber != null)
            {
                _clubSubscriber.Dispose();
            }
            _clubSubscriber = new MessageSubscriber(ContextHelper.GetServiceContainer().Resolve<ClubService>().Messenger);

            // 다른 유저의 BBJ 상태값 변경 구독
            _clubSubscriber.Subscribe<ClubModels.JackpotClubInfo>(OnMessage);
            return true;
        }

        public override void ClosePopup(bool isNotice = false)
        {
            // Stops OpenPopupCoroutine so it cannot update the time text after the popup has
            // closed.
            StopAllCoroutines();

            // Both objects come from ShowPopup; disposing them ends jackpot updates for this
            // popup.
            _clubSubscriber.Dispose();
            _bbjBannerViewModel.Dispose();

            base.ClosePopup(isNotice);

            // Closes made for a notice skip refocusing the waiting table.
            if (isNotice == false)
            {
                Singleton2<TableFocusController>.Instance.FocusWaitingTableById(_gcKey);
            }
        }

        #endregion Public Methods

        #region MonoBehaviour

        /// <summary>
        /// Click listeners are wired once per instance when Unity first starts it.
        /// </summary>
        private void Start()
        {
            SetClickEvent();
        }

        #endregion MonoBehaviour
    }
}
