/*
 * Popup that shows when a club member's chat block ends and lets the viewer lift it. ShowPopup
 * reads the club, member and expiry values from the popup parameters and builds the message, with
 * the expiry shown in red. Clicking unblock sends a chat block edit with BlockDuration.none, and
 * the matching response closes the popup.
 */
using tortenia;

using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubMemberBanChatUnblockPopup : BottomPopupMonoBehaviour
    {
        /// <summary>
        /// Rich-text wrapper that colours the inserted expiry text.
        /// </summary>
        private const string FormatRed = "<color=#ED270C>{0}</color>";

        [SerializeField]
        private Text _infoText;

        [SerializeField]
        private Button _buttonUnblock;

        private int _clubNo;
        private int _memberClubNo;
        private long _memberUserNo;

        private long _expireTime;
        private short _timeZoneMinute;

        /// <summary>
        /// Marked while an unblock request is pending, so that further clicks are ignored until the
        /// response arrives.
        /// </summary>
        private ActionMarker _marker = new ActionMarker();

        private void OnUnblockClick()
        {
            if (_marker.Marked)
                return;

            _marker.MarkSetNext();
            NetworkHub.Sender.EditClubMemberChatBlock(_clubNo, _memberClubNo, _memberUserNo, BlockDuration.none);
        }

        public override PopupType2 PopupType => PopupType2.ClubMemberBanChatUnBlock;

        public override bool ShowPopup()
        {
            var tr = transform.GetComponent<RectTransform>();

            if (tr != null)
            {
                // Resets the popup's RectTransform offsets before it is shown.
                UiTextHelpers.ResetOffsets(tr);
            }

            _clubNo = BundleExtensions.GetClubNo(_vParam, 0);
            _memberClubNo = _vParam.GetInt("member_club_no");
            _memberUserNo = _vParam.GetLong("member_user_no");

            _expireTime = _vParam.GetLong("expire_time");

            _timeZoneMinute = (short)_vParam.GetInt("time_zone_minute");

            // A positive expiry is shown as date, hour and minute in the given offset with a UTC
            // offset label; zero or a negative value is shown as permanent.
            if (_expireTime > 0)
            {
                _infoText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_chat_ban_unblock_info"),
                                               string.Format(FormatRed, TimeHelpers.WithUtcOffsetLabel(TimeHelpers.ToDateHourMinuteString(TimeHelpers.UnixToDateTimeWithOffset(_expireTime, _timeZoneMinute, true)), _timeZoneMinute)));
            }
            else
            {
                _infoText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_chat_ban_unblock_info"),
                                               string.Format(FormatRed, Singleton2<LocalizationManager>.Instance.Translate("label_permanent")));
            }

            return true;
        }

        protected override void Start()
        {
            base.Start();

            _buttonUnblock.onClick.AddListener(OnUnblockClick);
        }

        public override void ResDataInfo(pk_encoder data)
        {
            if (data is ClubPackets3.P_Club_Member_Detail_ChatBlock_Set_RES)
            {
                // Clearing the mark before closing lets the popup send again if it is reopened.
                _marker.ClearMark();
                OnClickClose();
            }
        }
    }
}
