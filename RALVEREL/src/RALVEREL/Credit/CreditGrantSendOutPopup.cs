/*
 * Opens a credit send popup for one club member whose profile arrives in the popup parameters
 * under "profile", and shows that member as the only row of the credit panel. When the keypad
 * amount is confirmed and exactly one row is selected, it sends the chip amount to the server and
 * starts closing without waiting for a reply.
 */
using Cysharp.Threading.Tasks;
using System.Collections.Generic;
using UnityEngine.Events;

namespace RALVEREL.Credit
{
    public class CreditGrantSendOutPopup : CreditSendOutPopup
    {
        //용도 : 클럽 멤버 - 보내기
        private ClubPackets._s_club_profile _profile; //선택된 클럽 멤버 정보

        public override bool ShowPopup()
        {
            // The profile is stored before the base popup is shown, and the member row is built
            // from it only after base.ShowPopup returns; the method returns true in every case.
            _profile = (ClubPackets._s_club_profile)_vParam.Get("profile"); //선택된 클럽 멤버 정보.
            base.ShowPopup();

            BuildMemberItemFromProfileOnShow();
            return true;
        }


        protected override void OnKeypadComplete(StringLongPair amount)
        {
            //클럽멤버를 한 명 선택하였을 경우만 진입 가능.
            var selectedUserList = _holder._panel.GetSelectItemList();
            // Without exactly one selection, nothing is sent and the popup stays open, so a null
            // list, an empty list or two or more selections are all ignored.
            if (selectedUserList == null || selectedUserList.Count != 1)
                return;

            // The first selected item is used as the receiving user, and the keypad amount's long
            // value is used as the chip count.
            ClubPackets._s_club_agent_sendout_claimback_data data = new ClubPackets._s_club_agent_sendout_claimback_data()
            {
                club_no = _clubNo,
                agent_user_no = selectedUserList[0],
                club_chip = amount.LongValue
            };

            //멤버 보내기
            NetworkHub.Sender.SendClubAgentSendOut(data);
            // The close animation starts right after the send, so a failed send cannot keep the
            // popup open.
            StartCoroutine(CloseAnimation());
        }

        public override PopupType2 PopupType
        {
            get { return PopupType2.ClubMemberSendOut; }
        }


        /// <summary>
        /// CreditItemPanel: 소속멤버 - (유저) 크레딧 보내기
        /// </summary>
        protected void BuildMemberItemFromProfileOnShow()
        {
            List<CreditItem.ItemData> profileData = new List<CreditItem.ItemData>();
            // Copies the member's balance, country, ids, name, membership, role and avatar (URL
            // and type) into one panel item.
            CreditItem.ItemData itemData = new CreditItem.ItemData()
            {
                _clubNo = _clubNo,
                _userChip = _profile.member_club_balance,
                _userCountry = _profile.member.country_code,
                _userId = _profile.member.user_id,
                _avatar = new PokerPackets2.P_AVATAR()
                {
                    url = _profile.member.avatar_url,
                    AvatarType = _profile.member.avatar_ty
                },
                _userMembership = _profile.member.user_membership,
                _userName = _profile.member.user_name,
                _userNo = _profile.member.user_no,
                _userRole = _profile.member.role,
            };
            profileData.Add(itemData);
            // The chip limit and totals are recalculated once the single-member list is in place.
            SetPanelData(profileData);
            UpdateMaxChipLimit();
            RefreshTotals();
        }
    }
}
