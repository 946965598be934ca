/*
 * Confirmation popup for buying a club membership. ShowPopup reads the club number, price, day
 * counts, levels and member limits from _vParam and fills a current and a next club panel. It then
 * sets the stepper buttons and the summary text. The left and right buttons change the purchased
 * days in 30-day steps and the cost by one "need_diamond" unit per step, then refresh the buttons
 * and text. Confirm compares the jewel balance with the running cost and either shows an
 * insufficient-diamonds message or sends the purchase request. ShowPopup sets the starting values
 * the other methods work from, so it must run before the buttons are used.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class MemberShipPurchaseConfirm_Popup : BottomPopupMonoBehaviour
    {
        [SerializeField] private UIClub _clubImgCur;
        [SerializeField] private Text _cur_club_name_text;
        [SerializeField] private Text _cur_club_no_club_id_text;
        [SerializeField] private Text _cur_membership_user_cnt_text;
        [SerializeField] private Text _cur_remain_days_text;
        [SerializeField, Space(24)] private UIClub _clubImgNext;
        [SerializeField] private Text _next_club_name_text;
        [SerializeField] private Text _next_club_no_club_id_text;
        [SerializeField] private Text _next_membership_user_cnt_text;
        [SerializeField] private Text _next_buy_days_text;
        [SerializeField] private GGButtonEx3 _buy_days_l_btn;
        [SerializeField] private GGButtonEx3 _buy_days_r_btn;

        [SerializeField, Space(24)] private Text _summary_text;
        [SerializeField] private Text _diamond_text;
        [SerializeField] private Button _confirmButton;

        /// <summary>
        /// Club whose membership is bought; read from the popup parameters with 0 as the default.
        /// </summary>
        private         int _club_no;
        /// <summary>
        /// Days currently chosen; changed only in steps of 30 by OnClickBuyBtn.
        /// </summary>
        private         int _buy_days;
        /// <summary>
        /// Extra days added on top of the purchase; they appear only in the summary total.
        /// </summary>
        private         int _add_days;
        /// <summary>
        /// Running diamond cost; it starts at one "need_diamond" unit and moves by one unit per
        /// step.
        /// </summary>
        private         int _used_diamond;

        public override PopupType2 PopupType => PopupType2.MemberShip_Purchase_Confirm;

        /// <summary>
        /// Listeners are attached once here, so each button click runs its handler a single time.
        /// </summary>
        protected override void Start()
        {
            base.Start();
            _buy_days_l_btn.onClick.AddListener(OnClickSubBuyDays);
            _buy_days_r_btn.onClick.AddListener(OnClickAddBuyDays);
            _confirmButton.onClick.AddListener(OnClickConfirm);
        }

        private void OnClickAddBuyDays()
        {
            OnClickBuyBtn(true);
        }

        private void OnClickSubBuyDays()
        {
            OnClickBuyBtn(false);
        }

        /// <summary>
        /// The network wait overlay is raised first. It is lowered when the balance is too low and
        /// when any exception is thrown. On the send path this method leaves it shown.
        /// </summary>
        public void OnClickConfirm()
        {
            try
            {
                Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, "OnClickConfirm");
                Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

                // Compares the running cost, not the base price, so extra 30-day steps are
                // included in the check.
                if (Singleton2<UserAccount>.Instance.GetJewelBalance() < _used_diamond)
                {
                    Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo,
                        Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"),
                        Singleton2<LocalizationManager>.Instance.Translate("msg_insufficient_diamonds_popup"),
                        Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"),
                        Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"),
                        Singleton2<PopupManager3>.Instance.OnNoticeResult, null, SizeCategory.Small, PopupCode.Common);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                // Sends the currently chosen day count, which may differ from the "day" value the
                // popup opened with.
                NetworkHub.Sender.PurchaseClubMembership(_club_no, (byte)_vParam.GetInt("level"), _buy_days, _vParam.GetInt("new_member_limit"));
            }
            catch (System.Exception)
            {
                Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
            }
        }

        /// <summary>
        /// For "need_diamond" 100 and a start of 30 days with cost 100: one add step gives 60 days
        /// and 200, and another gives 90 days and 300. The method itself has no bounds; the limits
        /// come only from CheckBuyDaysButton disabling the buttons.
        /// </summary>
        public void OnClickBuyBtn(bool isAdd)
        {
            var tmp = _vParam.GetInt("need_diamond");
            var side = isAdd ? 1 : -1;
            _buy_days += side * 30;
            _used_diamond += side * tmp;

            CheckBuyDaysButton();
            SetTxt();
        }

        private void CheckBuyDaysButton()
        {
            // Disables the left button at exactly 30 days and the right one at exactly 90. Any
            // other day count leaves both buttons enabled.
            var isMS = (30 == _buy_days);
            var isMX = (90 == _buy_days);
            _buy_days_l_btn.interactable = !isMS;
            _buy_days_r_btn.interactable = !isMX;
        }

        public override bool ShowPopup()
        {
            var rtf = transform.GetComponent<RectTransform>();
            if (rtf != null)
            {
                UiTextHelpers.ResetOffsets(rtf);
            }

            // The remaining values are read before the club lookup, so the stepper and the summary
            // work even when no club data is found.
            _club_no = BundleExtensions.GetClubNo(_vParam, 0);
            _used_diamond = _vParam.GetInt("need_diamond");
            _buy_days = _vParam.GetInt("day");
            _add_days = _vParam.GetInt("add_day");
            var club = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(_club_no);

            // With a null club, both panels keep whatever they showed before, while the buttons
            // and the summary below are still updated.
            if (club != null)
            {
                if (UnityExtensions.IsValid(_clubImgCur))
                {
                    _clubImgCur.SetClubImg(club.club_no, club.club_img);
                    _clubImgCur.SetMembershipGrade(Singleton2<ClubLobbyManager>.Instance.GetMemberShip(_club_no));
                }

                if (UnityExtensions.IsValid(_clubImgNext))
                {
                    _clubImgNext.SetClubImg(club.club_no, club.club_img);
                    _clubImgNext.SetMembershipGrade(_vParam.GetInt("level"));
                }

                if (_cur_club_name_text != null)
                {
                    _cur_club_name_text.text = club.club_name;
                }

                if (_cur_club_no_club_id_text != null)
                {
                    _cur_club_no_club_id_text.text = NumberFormatting.FormatMemberId(club.club_id, null);
                }

                var limit = _vParam.GetInt("member_limit");
                // A "member_limit" of 0 is displayed as 100.
                _cur_membership_user_cnt_text.text = NumberFormatting.FormatGrouped(limit == 0 ? 100 : limit);

                var remain_days = _vParam.GetInt("remain_day");
                // A "remain_day" of 0 is shown with the unlimited label instead of a day count.
                if (remain_days == 0)
                {
                    _cur_remain_days_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_club_chip_unlimited");
                }
                else
                {
                    _cur_remain_days_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_purchase_days"),
                        NumberFormatting.FormatGrouped(remain_days));
                }

                if (_next_club_name_text != null)
                {
                    _next_club_name_text.text = club.club_name;
                }

                if (_next_club_no_club_id_text != null)
                {
                    _next_club_no_club_id_text.text = NumberFormatting.FormatMemberId(club.club_id, null);
                }

                _next_membership_user_cnt_text.text =
                    NumberFormatting.FormatGrouped(_vParam.GetInt("new_member_limit"));
            }

            CheckBuyDaysButton();
            SetTxt();
            return true;
        }

        /// <summary>
        /// The summary reads "bought + added = total", with each part in the localized days format
        /// and the total in green. For 60 bought and 10 added days, it shows the 60-day, 10-day and
        /// 70-day strings. The next-days text uses the raw count without grouping.
        /// </summary>
        private void SetTxt()
        {
            _next_buy_days_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_purchase_days"), _buy_days);
            _summary_text.text = string.Format("{0} + {1} = <color=#13F381>{2} </color>", string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_purchase_days"),
                NumberFormatting.FormatGrouped(_buy_days)), string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_purchase_days"), NumberFormatting.FormatGrouped(_add_days)),
                string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_purchase_days"), NumberFormatting.FormatGrouped(_buy_days + _add_days)));
            _diamond_text.text = NumberFormatting.FormatGrouped(_used_diamond);
        }
    }
}
