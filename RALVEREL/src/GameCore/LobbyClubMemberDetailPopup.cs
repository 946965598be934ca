/*
 * Shows one club member's details in one of five role-specific panels and keeps that view in step
 * with server responses. ShowPopup copies the member's keys and role from the popup parameters.
 * ChangeSelectPanel then activates the matching panel, initializes it and sends a detail request
 * through Refresh. In ResDataInfo, a detail or role-edit reply carrying a different role switches
 * panels, which requests again; a delete reply closes the popup, and several settings replies only
 * request fresh details. Every response is then passed on to the active panel.
 */
using UnityEngine;
using tortenia;

namespace RALVEREL
{
    public class LobbyClubMemberDetailPopup : FullPopupMonoBehaviour
    {
        [SerializeField]
        private LobbyClubMemberDetailMasterPanel _masterPanel = null;
        [SerializeField]
        private LobbyClubMemberDetailManagerPanel _managerPanel = null;
        [SerializeField]
        private LobbyClubMemberDetailSuperAgentPanel _superAgentPanel = null;
        [SerializeField]
        private LobbyClubMemberDetailAgentPanel _agentPanel = null;
        [SerializeField]
        private LobbyClubMemberDetailPlayerPanel _playerPanel = null;

        /// <summary>
        /// Null until the first ChangeSelectPanel call; afterwards it holds the panel last
        /// activated, which is hidden before the next one is shown.
        /// </summary>
        private LobbyClubMemberDetailPanel _currentPanel = null;

        private int _clubNo;

        private int _memberClubNo;

        private bool _isUnion;

        private long _playerNo;

        private string _userID;

        private string _role;

        private void ChangeSelectPanel(string role)
        {
            _role = role;

            if (_currentPanel != null)
                _currentPanel.gameObject.SetActive(false);
            
            // Any role code other than the four listed, including null, falls through to the
            // player panel; for example "X" picks _superAgentPanel and "P" picks _playerPanel.
            _currentPanel = _role switch
                            {
                                "S"    => _masterPanel,
                                "M"    => _managerPanel,
                                "X"    => _superAgentPanel,
                                "A"    => _agentPanel,
                                _ => _playerPanel
                            };

            // Initialize reads _clubNo, _memberClubNo and _isUnion, so these must be set before
            // the first switch, as ShowPopup does.
            _currentPanel.Initialize(_clubNo, _memberClubNo, _isUnion);

            _currentPanel.gameObject.SetActive(true);

            // Each switch requests details again; when that reply arrives with the role already
            // stored in _role, ResDataInfo does not switch again, so the request does not loop.
            Refresh();
        }

        public override bool ShowPopup()
        {
            RectTransform rect = this.transform.GetComponent<RectTransform>();
            if(rect is not null)
                UiTextHelpers.ResetOffsets(rect);
            
            _clubNo = BundleExtensions.GetClubNo(_vParam, 0);
            _memberClubNo = _vParam.GetInt("member_club_no");
            _playerNo = _vParam.GetLong("user_no");
            _role = _vParam.GetString("role");
            _userID = _vParam.GetString("user_id");
            _isUnion = _vParam.IsTrue("union_yn");
            //최초에 한번만 들어옴
            ChangeSelectPanel(_role);
            // Runs after the switch so the default profile goes to the panel chosen from the role
            // given at open time.
            _currentPanel.SetDefaultUI((UserProfile)_vParam.Get("avatar_data"));

            return true;
        }

        public void Refresh()
        {
            NetworkHub.Sender.GetClubMemberDetail(_clubNo, _memberClubNo, _playerNo);
        }

        public override void ResDataInfo(pk_encoder pk)
        {
            base.ResDataInfo(pk);
            if (pk is ClubPackets3.P_Club_Member_Detail_RES detailRes)
            {
                // A detail reply can disagree with the role given at open time; only then is the
                // panel swapped.
                if (!_role.Equals(detailRes.data.member.role))
                {
                    ChangeSelectPanel(detailRes.data.member.role);
                }
            }
            else if (pk is ClubPackets3.P_Club_Member_Role_Edit_RES editRes)
            {
                if (!_role.Equals(editRes.role))
                {
                    ChangeSelectPanel(editRes.role);
                }
            }
            else if (pk is ClubPackets3.P_Club_Member_Del_RES)
            {
                OnClickClose();
            }
            else if (pk is ClubPackets3.P_Club_Member_Agent_Upline_Link_RES linkRes)
            {
                // 부모로 부터 링크가 온 경우
                if (linkRes.agent_user_no != 0)
                {
                    Refresh();
                }
                // 나의 상위 혹은 자식으로 부터 링크 취소된 경우
                else
                {
                    // The string returned for this club is compared against role codes; with "X"
                    // or "A" the popup closes instead of reloading.
                    string myRole = Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubNo);
                    if (myRole == "X" ||
                        myRole == "A")
                        OnClickClose();
                    else
                        Refresh();
                }
            }
            else if (pk is ClubPackets3.P_Club_Agent_Downline_Edit_RES)
            {
                Refresh();
            }
            else if (pk is ClubPackets3.P_Club_Member_AccessGame_Set_RES)
            {
                Refresh();
            }
            else if (pk is ClubPackets3.P_Club_Member_Detail_MenuPermission_Set_RES)
            {
                Refresh();
            }
            else if (pk is ClubPackets3.P_Club_Member_Detail_ChatBlock_Set_RES)
            {
                Refresh();
            }
            
            // Forwarded after the switch logic, so a panel selected by this very response still
            // receives it.
            if (_currentPanel != null)
            {
                _currentPanel.ResDataInfo(pk);
            }
        }

        public override PopupType2 PopupType => PopupType2.ClubMemberDetail;
    }
}
