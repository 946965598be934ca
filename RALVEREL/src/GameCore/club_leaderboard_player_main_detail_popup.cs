/*
 * Popup that shows one club leaderboard's details for the viewing player: period, prize totals,
 * buy-in range, tournament and game types, state, own rank and a ranking list. ShowPopup reads
 * club_no and lb_no from _vParam, allocates a fresh view key and asks the server to start a detail
 * view with it. A detail packet is used only when its view_uid matches that key; the stored packet
 * then gates ranking updates and the per-second countdown refresh. OnDisable sends the end request
 * for the same key and removes the timer listener that OnEnable added.
 */
using System.Collections;
using System.Collections.Generic;
using JoshH.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class club_leaderboard_player_main_detail_popup : BasePopupMonoBehaviour
    {
        /// <summary>
        /// Holds -1 until ShowPopup sets it.
        /// </summary>
        public int club_no { get; private set; } = -1;
        public int lb_no { get; private set; }

        [SerializeField]
        private club_leaderboard_player_main_detail_panel _list_scroll;

        [SerializeField]
        private Text _title_text;
        [SerializeField]
        private Text _period_text;
        [SerializeField]
        private GGMultiCurrencyClub _total_rewards;
        [SerializeField]
        private Text _buyin_text;
        [SerializeField]
        private Text _tourtype_text;
        [SerializeField]
        private Text _gametype_text;

        [SerializeField]
        private UIGradient _state_img;
        [SerializeField]
        private Text _state_text;
        [SerializeField]
        private Text _state_title_text;
        [SerializeField]
        private Text _state_msg_text;

        [SerializeField]
        private Text _my_rank_text;
        [SerializeField]
        private Text _my_points_text;
        [SerializeField]
        private GGCurrencyClub _my_currency;

        /// <summary>
        /// Last accepted detail packet; null until a matching one arrives, and OnSecUpdate and
        /// ranking updates skip their work until then.
        /// </summary>
        private ClubPackets3.P_Club_TLB_View_Detail_Update_INFO _info = null;
        /// <summary>
        /// Key of the current view session, compared against incoming detail packets and sent with
        /// the end request.
        /// </summary>
        private int _view_uid = 0;

        #region enable/disable메서드
        private void OnEnable()
        {
            // Paired with RemoveListener in OnDisable, so opening and closing repeatedly does not
            // stack listeners.
            TimeEvents.onSecond.AddListener(OnSecUpdate);
        }


        public void OnDisable()
        {
            // Tells the server this view session is over, using the same key that started it.
            NetworkHub.Sender.ViewTlbDetailEnd(_view_uid);
            TimeEvents.onSecond.RemoveListener(OnSecUpdate);
        }
        #endregion
        private void OnSecUpdate()
        {
            // The list ticks every second even before any detail packet has arrived.
            _list_scroll.OnSecTime();
            if (_info == null)
                return;

            // The remaining-time text is recomputed from the stored state and dates, so the
            // countdown advances without new packets.
            UiTextHelpers.SetTextAndClampWidth(_state_msg_text, NumberFormatting.FormatMttTimeRemaining(_info.lb_data.lb_state, _info.lb_data.start_dt, _info.lb_data.end_dt), 0, 0);
        }

        public override PopupType2 PopupType => PopupType2.ClubLeaderBoardPlayerMainDetail;

        public override bool ShowPopup()
        {
            RectTransform rt = transform.GetComponent<RectTransform>();
            if (rt != null)
                UiTextHelpers.ResetOffsets(rt);

            this.club_no = BundleExtensions.GetClubNo(_vParam, 0);
            this.lb_no = _vParam.GetInt("lb_no");

            // A new key on each show means packets meant for an earlier view are dropped by the
            // check in the detail handler.
            _view_uid = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
            NetworkHub.Sender.StartClubTlbViewDetail(_view_uid, club_no, lb_no);

            return true;
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            // Closing waits for the full-screen slide-out when that animator is present, then
            // closes the popup.
            StartCoroutine(CloseCoroutine());
        }

        private IEnumerator CloseCoroutine()
        {
            FullScreenPopupOpenAnimator fullScreenPopupOpenAnimator = gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            if (fullScreenPopupOpenAnimator != null)
            {
                yield return StartCoroutine(fullScreenPopupOpenAnimator.MoveOutFullScreen());
            }
            //팝업 Close
            ClosePopup(false);
        }

        public void Draw_P_Club_TLB_View_Detail_Update_INFO(ClubPackets3.P_Club_TLB_View_Detail_Update_INFO d)
        {
            // Ignores packets that belong to another view session.
            if (d.view_uid != _view_uid)
                return;

            this._info = d;

            // The panel is set up once, from the first accepted packet's union flag and state;
            // later packets do not set it up again even if the state changes.
            if (_list_scroll.init_yn == false)
                _list_scroll.InitPanel(d.lb_data.is_union, d.lb_data.lb_state);

            SetInfoView(d);
        }

        public void Draw_P_Club_TLB_View_Ranking_Update_INFO(ClubPackets3.P_Club_TLB_View_Ranking_Update_INFO d)
        {
            if (_info == null)
                return;

            // While the leaderboard is announced, ranking updates are ignored because SetInfoView
            // fills the list with the reward table itself.
            if (EventStatus.announced == _info.lb_data.lb_state)
                return;

            _list_scroll.Draw_P_Club_TLB_View_Ranking_Update_INFO(d, _info.lb_data.lb_state);
        }

        private void SetInfoView(ClubPackets3.P_Club_TLB_View_Detail_Update_INFO d)
        {
            UiTextHelpers.SetTextTruncated(_title_text, d.lb_data.title);
            // Period text has the form "start ~ end", and the buy-in range below uses the same
            // layout.
            _period_text.text = string.Format("{0} ~ {1}"
                , TimeHelpers.FormatUnixDottedDateTime(d.lb_data.start_dt)
                , TimeHelpers.FormatUnixDottedDateTime(d.lb_data.end_dt));

            _total_rewards.SetDisp(club_no, d.total_prize_chip_amount, d.total_prize_membership_cnt, d.total_prize_merchandise_cnt);
            _buyin_text.text = string.Format("{0} ~ {1}"
                , NumberFormatting.FormatClubChip(club_no, d.lb_data.buyin_start, ScalingMode.Auto)
                , NumberFormatting.FormatClubChip(club_no, d.lb_data.buyin_end, ScalingMode.Auto));

            _tourtype_text.text = PokerGameExtensions.GetTourFilterLabel(d.lb_data.tour_ty);
            _gametype_text.text = PokerGameExtensions.JoinGameNames(d.lb_data.game_list);

            // A state not listed here leaves the colours and state text from the previous call
            // unchanged.
            switch (d.lb_data.lb_state)
            {
                case EventStatus.announced:
                    _state_img.SetColor("#737068", "#9c988d");
                    _state_text.color = NumberFormatting.ParseHexColor("#f7f7f7", "#000000FF");
                    _state_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_status_announced");
                    _state_title_text.color = NumberFormatting.ParseHexColor("#c8cacf", "#000000FF");
                    _state_msg_text.color = NumberFormatting.ParseHexColor("#b1a88f", "#000000FF");
                    break;
                case EventStatus.in_progress:
                    _state_img.SetColor("#14749f", "#1ba6c8");
                    _state_text.color = NumberFormatting.ParseHexColor("#f7f7f7", "#000000FF");
                    _state_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_status_progress");
                    _state_title_text.color = NumberFormatting.ParseHexColor("#C8CACF", "#000000FF");
                    _state_msg_text.color = NumberFormatting.ParseHexColor("#0CDAFF", "#000000FF");
                    break;
                case EventStatus.ended:
                case EventStatus.deleted:
                    _state_img.SetColor("#4e5153", "#636668");
                    _state_text.color = NumberFormatting.ParseHexColor("#d4d6d9", "#000000FF");
                    _state_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_status_ended");
                    _state_title_text.color = NumberFormatting.ParseHexColor("#C8CACF", "#000000FF");
                    _state_msg_text.color = NumberFormatting.ParseHexColor("#959EA4", "#000000FF");
                    break;
            }
            // Title and message are set after the switch, so they apply in every state, including
            // unlisted ones.
            _state_title_text.text = NumberFormatting.GetMttEndLabel(d.lb_data.lb_state, d.lb_data.start_dt, d.lb_data.end_dt);
            UiTextHelpers.SetTextAndClampWidth(_state_msg_text, NumberFormatting.FormatMttTimeRemaining(d.lb_data.lb_state, d.lb_data.start_dt, d.lb_data.end_dt), 0, 0);

            // With no own ranking the fields show dashes and an empty reward. Otherwise the first
            // entry supplies rank, points and reward, and SetDisp also gets the entry count.
            if (d.my_rank.Count == 0)
            {
                _my_rank_text.text = "-";
                _my_points_text.text = "-";
                _my_currency.SetDisp(0, 0, ItemKind.none, TicketTier.none, 0, "");
            }
            else
            {
                _my_rank_text.text = NumberFormatting.FormatGrouped(d.my_rank[0].rank);
                _my_points_text.text = NumberFormatting.FormatHundredths(d.my_rank[0].lb_point);
                _my_currency.SetDisp(club_no, d.my_rank.Count, d.my_rank[0].reward_ty, d.my_rank[0].reward_grade, d.my_rank[0].reward_amount, d.my_rank[0].reward_txt);
            }

            //청컨포인트 보유기간 시작 전일 경우
            if (EventStatus.announced == d.lb_data.lb_state)
            {
                // Before the period starts, each reward row becomes a list entry whose rank is its
                // position plus one, e.g. the third entry gets rank 3.
                List<PokerPackets2.P_Club_TLB_Rank> list_data = new List<PokerPackets2.P_Club_TLB_Rank>();
                for (int i = 0; i < d.datas.Count; i++)
                {
                    PokerPackets2.P_Club_TLB_Rank rank = new PokerPackets2.P_Club_TLB_Rank();
                    // For membership rewards, reward_amount is used to look up a membership table
                    // entry, and that entry's day count and grade replace the amount and set the
                    // grade. Other reward kinds copy the amount as given and leave reward_grade
                    // unset.
                    if (d.datas[i].reward_ty == ItemKind.membership)
                    {
                        DataManager.MembershipRewardTable.MembershipReward membership = DataManager.SendMembership.FindRewardByGp((int)d.datas[i].reward_amount);

                        rank.rank = i + 1;
                        rank.reward_ty = d.datas[i].reward_ty;
                        rank.reward_amount = membership.day;
                        rank.reward_txt = d.datas[i].reward_txt;
                        rank.reward_grade = membership.grade;
                    }
                    else
                    {
                        rank.rank = i + 1;
                        rank.reward_ty = d.datas[i].reward_ty;
                        rank.reward_amount = d.datas[i].reward_amount;
                        rank.reward_txt = d.datas[i].reward_txt;
                    }

                    list_data.Add(rank);
                }
                // The list is refilled with these rows on every detail packet received while the
                // leaderboard stays announced.
                _list_scroll.SetScroll(0, list_data.Count, 0, ref list_data, d.lb_data.lb_state, false);
            }
        }
    }
}
