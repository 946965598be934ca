/*
 * Shows a club member's trace list. Init stores the club, player and member club numbers. Enter,
 * and any redraw packet for the same club, sends a trace request through NetworkHub. The trace
 * update packet that comes back is wrapped into scroll entries and displayed.
 */
using System.Collections.Generic;

namespace RALVEREL
{
    public class LobbyClubMemberDetailTracePlayerPanel : BaseView
    {
        [UnityEngine.SerializeField] protected LobbyClubMemberDetailTracePlayerScroll _scroll;
        private long _playerNo = 0L; //맴버 번호.
        private int _memberClubNo = 0; //멤버 클럽 번호.

        public override void ResDataInfo(tortenia.pk_encoder packet)
        {
            if (packet is ClubPackets3.P_Club_Member_Trace_Update_INFO traceInfo)
            {
                this.ApplyTraceData(traceInfo);
            }
            else if (packet is ProfileMessages.P_View_Redraw_INFO _info)
            {
                // Redraws for other clubs are ignored; only a param_1 equal to this panel's club
                // number starts a new request.
                if (this._clubNo == _info.param_1)
                {
                    this.RequestTraceRefresh();
                }
            }
        }

        public override void Enter()
        {
            base.Enter();
            this.RequestTraceRefresh();
        }

        private void ApplyTraceData(ClubPackets3.P_Club_Member_Trace_Update_INFO traceInfo)
        {
            var list = new List<LobbyClubMemberDetailTracePlayerScroll.ClubGameEntry>();
            foreach (var data in traceInfo.data_list)
            {
                // Each entry carries this panel's club number alongside the raw trace data.
                list.Add(new LobbyClubMemberDetailTracePlayerScroll.ClubGameEntry()
                { clubNo = this._clubNo, data = data, });
            }

            this._scroll.SetDisp(traceInfo.data_list.Count, 0, list);
        }

        public void Init(int clubNo, long playerNo, int memberClubNo)
        {
            base.Init(clubNo);
            this._playerNo = playerNo;
            this._memberClubNo = memberClubNo;
        }

        protected virtual void RequestTraceRefresh()
        {
            // No request is sent while the scroll has no Data.
            if (this._scroll.Data == null)
                return;

            NetworkHub.Sender.StartClubMemberTrace(this._clubNo, ClubLobbyManager.Instance.GetUnionNo(this._clubNo), this._playerNo,
                this._memberClubNo);
        }
    }
}
