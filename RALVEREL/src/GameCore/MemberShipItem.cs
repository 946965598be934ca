/*
 * Shows one club membership tier in a list and starts its purchase when the item's button is
 * pressed. SetDisp stores the tier data and fills the level, days, member-limit and price texts
 * with localized, digit-grouped strings. Start hooks the button to OnClick, which reads the stored
 * tier, so SetDisp must run first. OnClick shows a network wait popup, compares the jewel balance
 * to the price, and either shows a notice or sends the first purchase step with the club's current
 * member limit.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class MemberShipItem : MonoBehaviour
    {
        [SerializeField]
        Button _button;
        [SerializeField]
        Text _levelText;
        [SerializeField]
        Text _infoText;
        [SerializeField]
        Text _memberLimitText;
        [SerializeField]
        Text _priceText;

        /// <summary>
        /// Set only by SetDisp and read by OnClick for price, level, club number, member limit and
        /// days.
        /// </summary>
        private MemberShipScroll.MemberShipData _modelData = null;

        public void SetDisp(MemberShipScroll.MemberShipData info)
        {
            // A null info keeps the earlier texts and stored data as they were.
            if (null == info)
                return;

            this._modelData = info;          
            this._levelText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_club_membership_level"), info.level);
            this._infoText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_club_membership_level_days"), info.level, info.day);
            this._memberLimitText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_club_membership_member_limit"), NumberFormatting.FormatGrouped(info.memberLimit)); 
            this._priceText.text = NumberFormatting.FormatGrouped(info.price);
        }

        void Start()
        {
            _button.onClick.AddListener(OnClick) ;
        }
        
        public void OnClick()
        {
            try
            {
                Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, "OnClick");
                // With a balance of 90 and a price of 100, the notice opens, the wait popup is
                // hidden and no request is sent.
                if (Singleton2<UserAccount>.Instance.GetJewelBalance() < _modelData.price)
                {
                    Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), Singleton2<LocalizationManager>.Instance.Translate("msg_insufficient_diamonds_popup"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"), new ModelEventHandler(Singleton2<PopupManager3>.Instance.OnNoticeResult), null, SizeCategory.Small, PopupCode.Common);
                    Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
                    return;
                }

                // The loop keeps the member count of the last entry whose lv matches the club's
                // current membership level; with no match, 0 is sent.
                var lstInfo = ClubPermissions.LoadMembershipInfo();
                int clubMemberLimit = 0;
                foreach (var info in lstInfo)
                {
                    if (info.lv == Singleton2<ClubLobbyManager>.Instance.GetMemberShip(_modelData.clubNo))
                        clubMemberLimit = info.member;
                }      
                // The tier level is narrowed to a byte for the request.
                NetworkHub.Sender.PurchaseClubMembershipStep1(_modelData.clubNo,(byte)_modelData.level, clubMemberLimit, _modelData.price, _modelData.memberLimit, _modelData.day);
            }
            catch (Exception)
            {
                // Any exception only hides the wait popup; no message is shown.
                Singleton2<PopupManager3>.Instance.HideNetworkWait(true);
            }
        }
    }
}
