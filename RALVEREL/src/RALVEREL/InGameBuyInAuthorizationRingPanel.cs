/*
 * Ring-game version of the buy-in authorization panel. It sends approve and reject decisions for
 * the club key `_gcKey` through NetworkHub.Sender. Responses arrive in ResDataInfo, which rebuilds
 * the applicant list or reacts to the outcome of a single decision.
 */
using tortenia;
using Loxodon.Log;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameBuyInAuthorizationRingPanel : InGameBuyInAuthorizationPanel
    {
        protected override void SendBuyInDecision(bool approve, long userNo)
        {
            NetworkHub.Sender.SendBuyinAuthProcess(_gcKey, userNo, approve);
        }

        /// <summary>
        /// The page argument is ignored, so every call requests the whole applicant list for this
        /// club key.
        /// </summary>
        protected override void ApplyBuyInList(int page)
        {
            NetworkHub.Sender.GetClubAuthBuyinList(_gcKey);
        }

        public override void ResDataInfo(pk_encoder data)
        {
            // The base class handles the packet first, and only the two club buy-in responses
            // below get extra handling here.
            base.ResDataInfo(data);

            switch (data)
            {
                case ClubPackets2.P_Club_Auth_Buyin_List_RES authList:
                    OnAuthBuyinList(authList);
                    break;
                case ClubPackets2.P_Club_Auth_Buyin_Process_RES processRes:
                    OnAuthBuyinProcess(processRes);
                    break;
            }
        }

        private void OnAuthBuyinList(ClubPackets2.P_Club_Auth_Buyin_List_RES data)
        {
            List<InGameBuyInAuthorizationScroll.UserInfo2> entries = new List<InGameBuyInAuthorizationScroll.UserInfo2>();
            foreach (ClubPackets2.P_Club_Auth_Buyin_List_RES.UserData userData in data.user_list)
            {
                var auth = new InGameBuyInAuthorizationScroll.UserInfo2
                {
                    user_no = userData.user.user_no,
                    user_id = userData.user.user_id,
                    nickname = userData.user.nickname,
                    country_code = userData.user.country_code,
                    avatar = userData.user.avatar,
                    membership = (MembershipTier)userData.user.user_membership
                };
                // Every row's approve event routes straight to SendBuyInDecision, so a click sends
                // the decision for that row's user.
                auth.onClickApprove.AddListener(SendBuyInDecision);

                entries.Add(auth);
            }
            _scroll.SetDisp(entries.Count, 0, entries);
            // Approve-all and reject-all are enabled only while there is at least one applicant.
            // For example, an empty user_list disables both.
            _approveAllButton.interactable = entries.Count > 0;
            _rejectAllButton.interactable = entries.Count > 0;
        }

        private void OnAuthBuyinProcess(ClubPackets2.P_Club_Auth_Buyin_Process_RES data)
        {
            // After a successful decision the list is reloaded only if the server reports that
            // applicants remain.
            if (data.err_cd == ErrorCode.no_error)
            {
                if (data.is_remain_applicant)
                {
                    RefreshBuyInData();
                }
            }
            else
            {
                // When a decision fails, the first row whose user_no matches is removed and the
                // loop stops. Null rows are skipped, and if no row matches, nothing changes.
                for (int i = 0; i < _scroll.Data.Count; i++)
                {
                    var entry = _scroll.Data.List[i];
                    if (entry?.data != null && entry.data.user_no == data.user_no)
                    {
                        _scroll.Data.RemoveOne(i, false);
                        return;
                    }
                }
            }
        }
    }
}
