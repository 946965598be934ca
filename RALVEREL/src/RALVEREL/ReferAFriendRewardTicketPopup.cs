/*
 * Shows a referral reward ticket count and claims the reward on confirm. ShowPopup must run first,
 * since it reads the referrer flag and friend count that HandleConfirm uses.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Loxodon.Framework.Services;
using Loxodon.Framework.Commands;

namespace RALVEREL
{
    public class ReferAFriendRewardTicketPopup : CenterPopupMonoBehaviour
    {
        [SerializeField] private Text _rewardCountText;
        private bool _isReferer;
        public override PopupType2 PopupType { get { return PopupType2.ReferAFriendRewardTicket; } }

        public override bool ShowPopup()
        {
            base.ShowPopup();

            _isReferer = _vParam.IsTrue("referer_yn");
            _friendCount = _vParam.GetInt("friend_cnt");
            var ticket_cnt = _vParam.GetInt("ticket_cnt");

            // The translated label is a format string whose first placeholder receives the ticket
            // count.
            _rewardCountText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_fs_ticket"), ticket_cnt);
            return true;
        }
        /// <summary>
        /// Stays -1 until ShowPopup reads friend_cnt; only the referrer reward request sends it.
        /// </summary>
        private int _friendCount = -1;

        protected override void HandleConfirm()
        {
            base.HandleConfirm();

            if (_isReferer)
                NetworkHub.Sender.SendReferFriendReferrerReward(_friendCount, string.Empty);
            else
                NetworkHub.Sender.SendReferFriendRefereeReward(string.Empty);
        }
    }
}
