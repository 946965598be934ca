/*
 * Lists a club agent's downline members with a selectable sort. Awake loads the sort choices from
 * FilterBuilder, the filter button opens a popup whose choice calls ResetCommand, and LoadItems
 * asks the server for rows by the chosen sort field and order. Replies come in through ResDataInfo
 * and are turned into scroll rows with their totals.
 */
using tortenia;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    // 클럽원 하위 계급
    public class LobbyClubMemberDetailDownlinePlayerPanel : LobbyClubMemberDetailDownlinePanel
    {
        [SerializeField] private Button _filterButton;
        [SerializeField] private Text _totalPlayerText;
        [SerializeField] private Text _sortByText;

        private int _selectedIndex;
        /// <summary>
        /// Set in Awake, which Unity runs before Start, so Start can read it.
        /// </summary>
        private FilterInfo _filterInfo;

        protected override void Start()
        {
            base.Start();

            _selectedIndex = 0;

            var info = _filterInfo.data[_selectedIndex];
            _sortByText.text = info.field;
            // An order of 1 shows ▲, and any other order shows ▼.
            _sortByText.text += info.order != 1 ? "▼" : "▲";

            _filterButton.onClick.AddListener(() =>
            {
                Singleton2<PopupManager3>.Instance.ShowFilterPopup(_filterInfo, _selectedIndex, ResetCommand, ThemeMode.Dark);
            });
        }

        protected override void LoadItems(int index)
        {
            // A repeat request for the start index that was last sent is dropped.
            if (_sendDataIdx == index) return;
            _sendDataIdx = index;

            FilterInfo.Data info = _filterInfo.data[_selectedIndex];
            // The first page asks for one page of rows and later pages ask for three; with a page
            // count of 20, it asks for 20 rows at index 0 and 60 rows after that.
            NetworkHub.Sender.GetClubAgentMember(
                _clubNo,
                _agentNo,
                (string)info.etc,
                info.order,
                index,
                index == 0 ?  _scroll.GetPageCount() : _scroll.GetPageCount() * 3,
                _searchText
            );
        }

        private void HandlingPlayerLogPacket(ClubPackets3.P_Club_Agent_Member_RES res)
        {
            // A reply that starts at 0 restarts the received count; 20 rows at index 0 followed by
            // 60 rows at index 20 leave the count at 80.
            if (res.s_idx == 0)
                _recvDataIdx = 0;

            _recvDataIdx += res.datas.Count;
            
            var scrollItemInfos = new System.Collections.Generic.List<LobbyClubMemberDetailDownlineScroll.DownlineMemberInfo>();
            foreach (var data in res.datas)
            {
                scrollItemInfos.Add(new LobbyClubMemberDetailDownlineScroll.DownlineMemberInfo
                {
                    clubNo = _clubNo,
                    orderFieldValue = data.order_field_value,
                    member = data.member,
                    agentName = _agentName,
                    agentType = res.agent_ty,
                    alias = data.alias,
                    orderField = (string)_filterInfo.data[_selectedIndex].etc
                });
            }
            _scroll.SetDisp(res.total_cnt, res.s_idx, scrollItemInfos);
            _totalPlayerText.text = res.total_cnt.ToString();
        }

        private void ResetCommand(int index)
        {
            _selectedIndex = index;

            var info = _filterInfo.data[_selectedIndex];
            _sortByText.text = info.field;
            _sortByText.text += info.order != 1 ? "▼" : "▲";

            RefreshList();
        }

        private void Awake()
        {
            _filterInfo = FilterBuilder.GetFilterInfo(DataCategory.DownlineSort);
        }

        public override void ResDataInfo(pk_encoder obj)
        {
            // Packets of other types are ignored.
            if (obj is ClubPackets3.P_Club_Agent_Member_RES response)
                HandlingPlayerLogPacket(response);
        }
    }
}
