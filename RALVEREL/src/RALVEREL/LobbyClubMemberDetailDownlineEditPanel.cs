/*
 * Lets the user mark which club members are downlines of an agent and then send the changes.
 * LoadItems asks the server for a page of members. The reply arrives in ResDataInfo, and Parsing
 * turns it into scroll rows whose ticks show pending edits. Each row's toggle calls
 * OnChangeSelect_Editable, which keeps _modifyUsers holding only the users whose choice differs
 * from the server value. The edit button works only while that list is not empty. SaveAction sends
 * the list, and Show clears it.
 */
using System.Collections.Generic;
using System.Linq;
using tortenia;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    // 클럽 멤버 정보 페이지 원치 멤버 옮기기
    public class LobbyClubMemberDetailDownlineEditPanel : LobbyClubMemberDetailDownlinePanel
    {
        [SerializeField] private ToggleEffect2 _hideToggle;
        [SerializeField] private Button _editButton;

        /// <summary>
        /// Holds at most one entry per user_no and survives paging, so edits on rows scrolled out
        /// of view are still sent.
        /// </summary>
        private readonly List<ClubPackets._s_club_agent_downline_select_user> _modifyUsers = new();
        
        protected override void LoadItems(int sendIdx)
        {
            // 변동사항이 없는 경우 무시.
            if (_sendDataIdx == sendIdx) return;
            _sendDataIdx = sendIdx;
            // The first page asks for GetPageCount rows and later pages ask for three times that.
            // With a page count of 20, that gives 20 and then 60.
            NetworkHub.Sender.SearchClubAgentDownline(_clubNo, _agentNo, sendIdx, sendIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 3,_hideToggle.IsSelected() ,_searchText);
        }

        public override void ResDataInfo(pk_encoder res)
        {
            // Replies of any other packet type are ignored.
            if(res is not ClubPackets3.P_Club_Agent_Downline_Search_RES resMsg) return;
            Parsing(resMsg);
        }

        private void SaveAction()
        {
            NetworkHub.Sender.EditClubAgentDownline(_clubNo, _agentNo, _agentName, _modifyUsers);
        }

        public override void Show()
        {
            _modifyUsers.Clear();
            _editButton.interactable = false;
            base.Show();
        }

        protected override void Start()
        {
            base.Start();
            _hideToggle.OnClick.AddListener(RefreshList);
            _editButton.onClick.AddListener(SaveAction);
        }

        private void Parsing(ClubPackets3.P_Club_Agent_Downline_Search_RES res)
        {
            // A reply starting at index 0 is a fresh list, so the received count starts over. A
            // first reply of 20 rows sets it to 20, and a next reply of 60 rows makes it 80.
            if (res.s_idx == 0)
            {
                _recvDataIdx = 0;
            }
            _recvDataIdx += res.datas.Count;
            List<LobbyClubMemberDetailDownlineScroll.DownlineMemberInfo> datas = new();
            
            foreach (var user in res.datas)
            {
                // 기존 데이터
                var targetUser = _modifyUsers.FirstOrDefault(x => x.user_no == user.user_no);
                // A pending edit overrides the server value for the shown tick, while isDownline
                // keeps the server value for later comparison.
                var state = targetUser == null ? user.is_downline : targetUser.is_downline;
                datas.Add(new LobbyClubMemberDetailDownlineScroll.DownlineMemberInfo
                {
                    clubNo = _clubNo,
                    isSelect = state,
                    isDownline = user.is_downline,
                    member = new PokerPackets2.P_CLUB_USER_DATA
                    {
                        country_code = user.country_code,
                        user_name = user.name,
                        user_id = user.user_id,
                        avatar_url = user.avatar.url,
                        avatar_ty = user.avatar.AvatarType,
                        user_membership = user.user_membership,
                        user_no = user.user_no,
                        role = user.role
                    },
                    agentName = user.agent_nickname,
                    agentType = user.upline_agent_ty,
                    alias = user.alias,
                    onChangeSelect = OnChangeSelect_Editable
                });
            }
            _scroll.SetDisp(res.downline_user_cnt, res.s_idx, datas);
        }

        protected override void RefreshList()
        {
            base.RefreshList();
        }

        private void OnChangeSelect_Editable(long userNo, bool select)
        {
            // First throws if no loaded row has this user, so the callback relies on the row still
            // being in the scroll data.
            var data = _scroll.Data.First(x => x.data != null && x.data.member.user_no == userNo);
            var target = _modifyUsers.FirstOrDefault(x => x.user_no == userNo);
            // Suppose the server says a user is a downline. Unticking adds an entry with false,
            // and ticking again matches the server value and removes the entry.
            if (select == data.data.isDownline)
            {
                if (target != null) _modifyUsers.Remove(target);
            }
            else
            {
                if(target == null) _modifyUsers.Add(new ClubPackets._s_club_agent_downline_select_user
                {
                    is_downline = select,
                    user_no = userNo
                });
            }

            data.data.isSelect = select;

            _editButton.interactable = _modifyUsers.Count > 0;
        }
    }
}
