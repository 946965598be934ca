/*
 * Fills one row of a club membership gift history from a P_Gift_Membership_Log. Each row shows the
 * sender from admin_ud, the receiver from member_ud, a date labeled with the sctid UTC offset, a
 * day-count text and a membership icon. Each of the three public entry points stores the log in
 * _send_data and then runs three helpers that read it, so _send_data must be set before any helper
 * runs. The entry points differ in the date flag and in how user_membership selects the text key
 * and sprite. Null data leaves the row unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    [DisallowMultipleComponent]
    public class Lobby_Club_Admin_MembershipSendHistory_Item : MonoBehaviour
    {
        [SerializeField] private Text _send_membership_date_text = null;
        [SerializeField] private Text _send_membership_days_text = null;
        [SerializeField] private UIAvatar _avatarSendUi = null;
        [SerializeField] private Text _send_user_nickname_text = null;
        [SerializeField] private Text _send_user_id_text = null;
        [SerializeField] private UIAvatar _avatarRecvUi = null;
        [SerializeField] private Text _receive_user_nickname_text = null;
        [SerializeField] private Text _receive_user_id_text = null;
        [SerializeField] private Image _membershipImg = null;


        /// <summary>
        /// Set by each public entry point before its helpers read it, and kept until the next call.
        /// </summary>
        ClubPackets.P_Gift_Membership_Log _send_data = null;

        public void SetDisp(int idx, ClubPackets.P_Gift_Membership_Log data, short sctid)
        {
            // Null returns before _send_data is touched, so the previous record stays on screen.
            if (null == data)
            {
                return;
            }
            _send_data = data;

            SetDisp_Send_Data();
            SetDisp_Receive_Data();
            // This path's tier check picks Platinum against every other value.
            Set_Send_Data3(sctid);
        }

        private void SetDisp_Send_Data()
        {
            // The avatar is checked with IsValid and the texts with Unity's object-to-bool test,
            // so missing or destroyed references are skipped.
            if (UnityExtensions.IsValid(_avatarSendUi))
            {
                _avatarSendUi.SetProfileImage(new ProfileImage(_send_data.admin_ud, _send_data.admin_ud.user_membership));
                _avatarSendUi.SetNickName(_send_data.admin_ud.user_name);
                _avatarSendUi.SetCountryCode(_send_data.admin_ud.country_code);
                _avatarSendUi.SetRole(_send_data.admin_ud.role);
            }

            if (_send_user_nickname_text)
            {
                _send_user_nickname_text.text = _send_data.admin_ud.user_name;
            }

            if (_send_user_id_text)
            {
                _send_user_id_text.text = NumberFormatting.FormatMemberId(_send_data.admin_ud.user_id, null);
            }
        }

        /// <summary>
        /// Has the same steps as SetDisp_Send_Data and is used by the two record paths below.
        /// </summary>
        private void SetDisp_Send_Data2()
        {
            if (UnityExtensions.IsValid(_avatarSendUi))
            {
                _avatarSendUi.SetProfileImage(new ProfileImage(_send_data.admin_ud, _send_data.admin_ud.user_membership));
                _avatarSendUi.SetNickName(_send_data.admin_ud.user_name);
                _avatarSendUi.SetCountryCode(_send_data.admin_ud.country_code);
                _avatarSendUi.SetRole(_send_data.admin_ud.role);
            }

            if (_send_user_nickname_text)
            {
                _send_user_nickname_text.text = _send_data.admin_ud.user_name;
            }

            if (_send_user_id_text)
            {
                _send_user_id_text.text = NumberFormatting.FormatMemberId(_send_data.admin_ud.user_id, null);
            }
        }

        private void SetDisp_Receive_Data()
        {
            if (UnityExtensions.IsValid(_avatarRecvUi))
            {
                _avatarRecvUi.SetProfileImage(new ProfileImage(_send_data.member_ud, _send_data.member_ud.user_membership));
                _avatarRecvUi.SetNickName(_send_data.member_ud.user_name);
                _avatarRecvUi.SetCountryCode(_send_data.member_ud.country_code);
                _avatarRecvUi.SetRole(_send_data.member_ud.role);
            }

            if (_receive_user_nickname_text)
            {
                _receive_user_nickname_text.text = _send_data.member_ud.user_name;
            }

            if (_receive_user_id_text)
            {
                _receive_user_id_text.text = NumberFormatting.FormatMemberId(_send_data.member_ud.user_id, null);
            }
        }

        private void Set_Receive_Data(short sctid)
        {
            // The Unix time is shifted by the sctid offset, formatted to seconds and labeled with
            // that offset; false here, where both send-side helpers pass true.
            _send_membership_date_text.text = TimeHelpers.WithUtcOffsetLabel(TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToDateTimeWithOffset(_send_data.time, sctid, false)), sctid);
            // TicketTier.none picks the first key and sprite, and any other tier the second; day
            // is passed as the format argument.
            if (TicketTier.none == _send_data.user_membership)
            {
                _send_membership_days_text.text = string.Format(Singleton2<LocalizationManager>.Instance.GetLocalizedText("info_disband_union1"), _send_data.day);
                _membershipImg.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetSpriteOrLogMissing("", "lcs_mtt_P_Ended_Tour_Load_REQ");
            }
            else
            {
                _send_membership_days_text.text = string.Format(Singleton2<LocalizationManager>.Instance.GetLocalizedText("seq_popup"), _send_data.day);
                _membershipImg.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("title_no_rathole", "lcs_club_P_AOS_Purchase_Subscription_REQ");
            }
        }

        /// <summary>
        /// Has the same steps as SetDisp_Receive_Data.
        /// </summary>
        private void SetDisp_Receive_Data2()
        {
            if (UnityExtensions.IsValid(_avatarRecvUi))
            {
                _avatarRecvUi.SetProfileImage(new ProfileImage(_send_data.member_ud, _send_data.member_ud.user_membership));
                _avatarRecvUi.SetNickName(_send_data.member_ud.user_name);
                _avatarRecvUi.SetCountryCode(_send_data.member_ud.country_code);
                _avatarRecvUi.SetRole(_send_data.member_ud.role);
            }

            if (_receive_user_nickname_text)
            {
                _receive_user_nickname_text.text = _send_data.member_ud.user_name;
            }

            if (_receive_user_id_text)
            {
                _receive_user_id_text.text = NumberFormatting.FormatMemberId(_send_data.member_ud.user_id, null);
            }
        }

        /// <summary>
        /// Receive path: both party displays, then the date and tier helper that tests
        /// TicketTier.none.
        /// </summary>
        public void SetReceiveRecord(int idx, ClubPackets.P_Gift_Membership_Log data, short sctid)
        {
            if (null == data)
            {
                return;
            }
            _send_data = data;
            SetDisp_Send_Data2();
            SetDisp_Receive_Data2();
            Set_Receive_Data(sctid);
        }

        /// <summary>
        /// Mixes SetDisp_Send_Data2 with SetDisp_Receive_Data; the result matches, as each pair has
        /// identical bodies.
        /// </summary>
        public void SetSendRecord(int idx, ClubPackets.P_Gift_Membership_Log data, short sctid)
        {
            if (null == data)
            {
                return;
            }
            _send_data = data;
            SetDisp_Send_Data2();
            SetDisp_Receive_Data();
            Set_Send_Data2(sctid);
        }

        private void Set_Send_Data2(short sctid)
        {
            _send_membership_date_text.text = TimeHelpers.WithUtcOffsetLabel(TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToDateTimeWithOffset(_send_data.time, sctid, true)), sctid);
            // user_membership is cast to MembershipTier: Basic takes the first branch, and any
            // other value the second.
            if (MembershipTier.Basic == (MembershipTier)_send_data.user_membership)
            {
                _send_membership_days_text.text = string.Format(Singleton2<LocalizationManager>.Instance.GetLocalizedText("/"), _send_data.day);
                _membershipImg.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetSpriteOrLogMissing("msg_time_zone_change_completed", "System.Collections.IList");
            }
            else
            {
                _send_membership_days_text.text = string.Format(Singleton2<LocalizationManager>.Instance.GetLocalizedText("msg_wallet_connect_mo"), _send_data.day);
                _membershipImg.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetSpriteOrLogMissing("label_blind_type_hyperturbo", "(");
            }
        }

        private void Set_Send_Data3(short sctid)
        {
            _send_membership_date_text.text = TimeHelpers.WithUtcOffsetLabel(TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToDateTimeWithOffset(_send_data.time, sctid, true)), sctid);
            // Only Platinum takes the first key and icon; every other value, Basic included, gets
            // the standard ones. Text comes from Translate here rather than GetLocalizedText.
            if (MembershipTier.Platinum == (MembershipTier)_send_data.user_membership)
            {
                _send_membership_days_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_color_membership"), _send_data.day);
                _membershipImg.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_icn_memberchip_s");
            }
            else
            {
                _send_membership_days_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_color_membership_standard"), _send_data.day);
                _membershipImg.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_icn_standard_memberchip_s");
            }
        }

      
    }
}
