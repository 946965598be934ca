/*
 * Turns tournament buy-in requests from the server into scroll rows and sends the host's approve
 * or reject choices back. The row list loads in pages: Start hooks the scroll's last-visible-index
 * event, ApplyBuyInList sends a load request, and OnAskListReceived adds up how many rows have
 * arrived so far. Each row's approve callback leads to SendBuyInDecision. ResDataInfo routes each
 * decision reply to OnBuyInApproveReceived.
 */
using System.Collections.Generic;
using UnityEngine.Events;

namespace RALVEREL
{
    public class InGameBuyInAuthorizationTourPanel : InGameBuyInAuthorizationPanel
    {
        public override void ResDataInfo(tortenia.pk_encoder packet)
        {
            base.ResDataInfo(packet);
            // The base class handles the packet first, then only the ask-list and approve replies
            // are dispatched here.
            if (packet is ClubPackets3.P_Club_Autho_Ask_List_RES list)
            {
                OnAskListReceived(list);
                return;
            }
            if (packet is ClubPackets3.P_Club_Autho_Buyin_Approve_RES approve)
            {
                OnBuyInApproveReceived(approve);
                return;
            }
        }

        protected override void Start()
        {
            base.Start();
            // This subscription drives paging: each time the scroll reports a new last visible
            // index, the next batch may be requested.
            _scroll.onChangeLastIndex += OnScrollLastIndexChanged;
        }

        protected override void SendBuyInDecision(bool isApprove, long userNo)
        {
            NetworkHub.Sender.ApproveClubAuthoBuyin(_tourNo, _clubNo, Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_clubNo), userNo, isApprove);
        }

        protected override void ApplyBuyInList(int startIndex)
        {
            // Skips a repeat request for the same start index, so scrolling that fires many times
            // near the end of the list asks for a batch only once.
            if (_sendDataIdx == startIndex)
                return;
            _sendDataIdx = startIndex;
            // The first page asks for one page of rows and later batches for three pages. With a
            // page count of 10, the first request is (0, 10) and the next is (10, 30).
            NetworkHub.Sender.LoadAuthoAskList(_tourNo, _clubNo, startIndex, _sendDataIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 3);
        }

        private void OnAskListReceived(ClubPackets3.P_Club_Autho_Ask_List_RES res)
        {
            // A reply starting at 0 is a fresh list, so the received count restarts instead of
            // adding to rows from an earlier load.
            if (res.s_idx == 0)
                _recvDataIdx = 0;
            _recvDataIdx += res.list.Count;
            List<InGameBuyInAuthorizationScroll.UserInfo2> datas = new List<InGameBuyInAuthorizationScroll.UserInfo2>();
            foreach (PokerPackets2.P_Other_User_Data data in res.list)
            {
                InGameBuyInAuthorizationScroll.UserInfo2 ite = new InGameBuyInAuthorizationScroll.UserInfo2
                {
                    user_no = data.user_no,
                    user_id = data.user_id,
                    nickname = data.nickname,
                    country_code = data.country_code,
                    avatar = new PokerPackets.P_AVATAR { Type = data.avatar_ty, url = data.avatar_url, Id = data.avatar_id },
                    membership = (MembershipTier)data.user_membership
                };
                // Each row's approve event calls back into SendBuyInDecision with the approve flag
                // and user number.
                ite.onClickApprove.AddListener(SendBuyInDecision);
                datas.Add(ite);
            }
            _scroll.SetDisp(res.total_cnt, res.s_idx, datas);
            // The approve-all and reject-all buttons are only usable while the server reports at
            // least one pending request.
            _approveAllButton.interactable = res.total_cnt > 0;
            _rejectAllButton.interactable = res.total_cnt > 0;
        }

        private void OnBuyInApproveReceived(ClubPackets3.P_Club_Autho_Buyin_Approve_RES res)
        {
            // On an error reply, the row for the target user is taken out of the scroll and no
            // popup is shown.
            if (res.err_cd != ErrorCode2.no_error)
            {
                for (int i = 0; i < _scroll.Data.Count; i++)
                {
                    InGameBuyInAuthorizationScroll.ItemModel data = _scroll.Data.List[i];
                    if (data?.data == null)
                        continue;
                    if (data.data.user_no == res.target_user_no)
                    {
                        _scroll.Data.RemoveOne(i, false);
                        break;
                    }
                }
                return;
            }
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(res.is_approve ? Singleton2<LocalizationManager>.Instance.Translate("msg_acceptance_complete") : Singleton2<LocalizationManager>.Instance.Translate("msg_reject_complete"), MessageBoxKind.Confirm, -1L);
            // After a success, the list is reloaded only when the server says requests are still
            // pending.
            if (res.is_remain_list)
                RefreshBuyInData();
        }

        private void OnScrollLastIndexChanged(int lastIndex)
        {
            // A batch is requested once the last visible index reaches the number of rows received
            // so far. With 10 rows loaded, index 10 triggers ApplyBuyInList(10).
            if (_recvDataIdx <= lastIndex)
                ApplyBuyInList(_recvDataIdx);
        }
    }
}
