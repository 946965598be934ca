using System.Collections.Generic;
using tortenia;
using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// The club member popup (PopupType2.ClubMember): the club's members, a page at a time from the
    /// counter's member list, and the applicant list panel.
    /// </summary>
    public class LobbyClubMemberListPopup : FullPopupMonoBehaviour
    {
        [SerializeField]
        private LobbyClubMemberListApplicationPanel _applicationPanel;
        [SerializeField]
        private LobbyClubMemberListScroll _memberScroll;

        private int _clubNo;
        private int _sendIdx = -1;
        private int _recvIdx;

        public override PopupType2 PopupType => PopupType2.ClubMember;

        public override bool ShowPopup()
        {
            _clubNo = BundleExtensions.GetClubNo(_vParam, 0);
            _applicationPanel.Init(_clubNo);
            _applicationPanel.Enter();
            // More members are asked for once the list shows rows not yet received.
            _memberScroll.onChangeLastIndex += idx =>
            {
                if (_recvIdx <= idx)
                    RequestMembers(_recvIdx);
            };
            RequestMembers(0);
            return true;
        }

        private void RequestMembers(int idx)
        {
            // A start index is asked once while its page is on the way.
            if (_sendIdx == idx) return;
            _sendIdx = idx;
            NetworkHub.Sender.LoadClubCounterMain(_clubNo, CounterTradeKind.member, "", "", 0, idx, _memberScroll.GetPageCount(), "", false);
        }

        public override void ResDataInfo(pk_encoder packet)
        {
            base.ResDataInfo(packet);
            switch (packet)
            {
                case ClubPackets3.P_Club_Counter_Main_RES p when p.req_ty == CounterTradeKind.member && !p.is_request_of_club_counter:
                    _recvIdx = p.s_idx + p.data_list.Count;
                    List<LobbyClubMemberListScroll.MemberModel> list = new List<LobbyClubMemberListScroll.MemberModel>();
                    foreach (ClubPackets._s_club_member member in p.data_list)
                        list.Add(new LobbyClubMemberListScroll.MemberModel { data = member, clubNo = _clubNo, orderField = p.orderfield });
                    _memberScroll.SetDisp(p.total_cnt, p.s_idx, list);
                    return;
                // Who is a member, and in which role, changed: the list starts again.
                case ClubPackets3.P_Club_Applicants_Approve_RES p when p.approve_ty == ReviewDecision.approve && p.processed_applicant_cnt > 0:
                case ClubPackets3.P_Club_Member_Role_Edit_RES _:
                case ClubPackets3.P_Club_Member_Del_RES _:
                    _sendIdx = -1;
                    RequestMembers(0);
                    break;
            }
            _applicationPanel.ResDataInfo(packet);
        }

        public void CancelAutoApprove()
        {
            _applicationPanel.CancelAutoApprove();
        }
    }
}
