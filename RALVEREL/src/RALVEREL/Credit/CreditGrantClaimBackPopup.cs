/*
 * Claim-back popup for a single club member. ShowPopup reads the "profile" parameter and runs the
 * base popup setup. It then builds a one-item list from the profile's member fields and balance
 * and refreshes the chip limit and totals. When the keypad amount is confirmed with exactly one
 * item selected, it sends a claim-back request for that item with the amount and starts the close
 * animation.
 */
using tortenia;
using UnityEngine;

namespace RALVEREL.Credit
{
    /// <summary>
    /// 그랜트 회수 팝업 
    /// </summary>
    public class CreditGrantClaimBackPopup : CreditClaimBackPopup
    {
        private ClubPackets._s_club_profile _profile;

        public CreditGrantClaimBackPopup()
        {
        }

        protected void ShowClaimBackItem()
        {
            var list = new System.Collections.Generic.List<CreditItem.ItemData>();
            var elem = new CreditItem.ItemData()
            {
                _clubNo = _clubNo,
                _userChip = _profile.member_club_balance,
                _userCountry = _profile.member.country_code,
                _userId = _profile.member.user_id,
                _avatar = new PokerPackets2.P_AVATAR()
                {
                    url = _profile.member.avatar_url,
                    AvatarType = _profile.member.avatar_ty,
                },
                _userMembership = _profile.member.user_membership,
                _userName = _profile.member.user_name,
                _userNo = _profile.member.user_no,
                _userRole = _profile.member.role
            };
            list.Add(elem);
            SetPanelData(list);
            // The limit and totals are updated after SetPanelData, so they work from the new item
            // list.
            UpdateMaxChipLimit();
            RefreshTotals();
        }

        public override bool ShowPopup()
        {
            // _profile has to be stored before ShowClaimBackItem runs below, because that method
            // reads every member field from it.
            _profile = (ClubPackets._s_club_profile) _vParam.Get("profile");
            base.ShowPopup();
            ShowClaimBackItem();
            return true;
        }

        protected override void OnKeypadComplete(StringLongPair amount)
        {
            var check_list = _holder._panel.GetSelectItemList();
            // With no list, no selection or more than one selection, nothing is sent and the popup
            // stays open.
            if (check_list is null || check_list.Count != 1)
            {
                return;
            }

            var send_info = new ClubPackets._s_club_agent_sendout_claimback_data()
            {
                club_no = _clubNo,
                agent_user_no = check_list[0],
                club_chip = amount.LongValue,
            };
            NetworkHub.Sender.ClaimBackClubAgent(send_info);

            // The close animation starts right after sending and does not wait for any response.
            StartCoroutine(CloseAnimation());
        }

        public override PopupType2 PopupType => PopupType2.ClubMemberClaimBack;
    }
}
