/*
 * Shows an agent's granted-credit history in a paged scroll list, with send-out and claim-back
 * buttons. One of the Init methods must run first, because every list request and popup uses the
 * stored club number, agent number and profile. Requests go out through NetworkHub.Sender, and
 * every reply comes back through ResDataInfo, which sorts it by packet type. List pages go to
 * ResListInfo, completed send-outs or claim-backs trigger a full reload, and permission-check
 * replies open the matching popup. The buttons do not act directly: each one sends a
 * menu-permission check first, and the popup opens only when that check succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALVEREL;
using tortenia;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using static ClubPackets3;
using static ClubPackets;

namespace RALVEREL
{
    public class LobbyClubMemberDetailGrantCreditPanel : MonoBehaviour
    {
        [SerializeField]
        protected LobbyClubMemberDetailGrantCreditScroll _scroll;
        /// <summary>
        /// Start index of the last list request. Setting it to -1 means the next request for any
        /// index, including 0, is never suppressed.
        /// </summary>
        protected int _sendDataIdx = -1;
        /// <summary>
        /// Count of rows received since the last response that started at index 0. It becomes the
        /// start index of the next page request.
        /// </summary>
        protected int _recvDataIdx;

        [SerializeField]
        private Button _sendOutButton;
        [SerializeField]
        private Button _claimBackButton;

        [SerializeField]
        private Text _agentCreditTitleText;

        [SerializeField]
        private Text _agentCreditBalanceText;
        private int _clubNo;
        private long _agentNo;
        /// <summary>
        /// Both balances come from the latest list response and are passed to the send-out and
        /// claim-back popups.
        /// </summary>
        private long _agentBalance;
        private long _clubBalance;
        private string _role;

        private _s_club_profile _profile;
        
        /// <summary>
        /// Guards against repeated clicks. A click returns early while it is marked, and it stays
        /// marked until a permission-check reply clears it.
        /// </summary>
        private ActionMarker _checkMarker = new ActionMarker();

        public void Init(int clubNo, long agentNo, string role, _s_club_profile profile)
        {
            _checkMarker.ClearMark();

            _clubNo = clubNo;
            _agentNo = agentNo;

            _profile = profile;
            _role = role;
            // The empty second argument gives the default label, unlike the register-limit and
            // "en" variants below.
            _agentCreditTitleText.text = ClubPermissions.GetAgentCreditBalanceLabel(role, "");
        }

        protected virtual void ReloadItems()
        {
            // With no scroll data source nothing is cleared and no request is sent.
            if (_scroll.Data == null)
                return;
            if (_scroll.IsInitialized)
            {
                // Removes every existing row so the reloaded pages do not mix with stale ones.
                _scroll.Data.RemoveItems(0, _scroll.Data.Count);
                _scroll.Refresh(false);
            }

            // Without this reset, ReqDataIdx(0) would be skipped whenever the previous request
            // also started at 0.
            _sendDataIdx = -1;
            ReqDataIdx(0);
        }

        private void OnClickSendOutButton()
        {
            if (_checkMarker.Marked)
                return;

            _checkMarker.MarkSetNext();

            // The server echoes "p1" back in menu_name, which makes ResDataInfo open the send-out
            // popup.
            NetworkHub.Sender.CheckClubMemberMenuPermission(_clubNo, "p1");
        }

        private void OnClickSendOutVmButton()
        {
            if (_checkMarker.Marked)
                return;

            _checkMarker.MarkSet();
            // ResDataInfo has no case for "vm", so a successful check only clears the guard.
            NetworkHub.Sender.CheckClubMemberMenuPermission(_clubNo, "vm");
        }

        private void OnClickClaimBackButton()
        {
            if (_checkMarker.Marked)
                return;

            _checkMarker.MarkSetNext();

            NetworkHub.Sender.CheckClubMemberMenuPermission(_clubNo, "p2");
        }

        protected virtual void Start()
        {
            _scroll.onChangeLastIndex += OnChangeLastIndex;
            _sendOutButton.onClick.AddListener(OnClickSendOutButton);
            _claimBackButton.onClick.AddListener(OnClickClaimBackButton);
        }

        public void ResDataInfo(pk_encoder packet)
        {            
            // Each packet type is tried in turn. A packet that matches none of them is ignored.
            P_Club_Agent_Grant_Credit_RES jn149 = packet as P_Club_Agent_Grant_Credit_RES;
            if(jn149 == null)
            {
                P_Club_Agent_Send_Out_RES jn152 = packet as P_Club_Agent_Send_Out_RES;
                P_Club_Agent_Claim_Back_RES jn153 = packet as P_Club_Agent_Claim_Back_RES;
                if (jn152 != null || jn153 != null)
                    ReloadItems();
                else
                {
                    P_Club_Member_MenuPermission_Check_RES jn322 = packet as P_Club_Member_MenuPermission_Check_RES;
                    if (jn322 == null)
                        return;
                    // The popup opens only if a click is still pending and the check had no error.
                    // The guard is cleared afterwards for every permission reply, so a failed
                    // check also makes the buttons usable again.
                    if (_checkMarker.Marked && jn322.err_cd == ErrorCode2.no_error)
                    {
                        string strMenuName = jn322.menu_name;

                        switch (strMenuName)
                        {
                            case "p2":
                                // Claim-back gets only the agent balance, while send-out also gets
                                // the club balance.
                                Singleton2<PopupManager3>.Instance.OpenClubGrantClaimBack(_clubNo, _agentBalance, _profile);
                                break;

                            case "p1":
                                Singleton2<PopupManager3>.Instance.ShowClubGrantSendOut(_clubNo, _agentBalance, _clubBalance, _profile);
                                break;
                        }
                    }
                    _checkMarker.ClearMark();
                }
            }
            else
                ResListInfo(jn149);
        }

        private void ReqDataIdx(int sIdx)
        {
            // Repeated requests for the same start index are dropped until a reset sets
            // _sendDataIdx back to -1.
            if(_sendDataIdx != sIdx)
            {
                _sendDataIdx = sIdx;
                // Later pages ask for three pages' worth of rows. With a page count of 10, the
                // first request is 10 rows from index 0 and the next is 30 rows from index 10.
                NetworkHub.Sender.GrantClubAgentCredit(_clubNo,   _agentNo, sIdx, _sendDataIdx == 0 ?  _scroll.GetPageCount() : _scroll.GetPageCount() * 3);    // - 최초로드 : 페이지 크기
            }
        }

        /// <summary>
        /// Sends the same request as ReqDataIdx. Only the reset methods use it.
        /// </summary>
        private void ReqDataIdxByPage(int sIdx)
        {
            if (_sendDataIdx != sIdx)
            {
                _sendDataIdx = sIdx;
                NetworkHub.Sender.GrantClubAgentCredit(_clubNo, _agentNo, sIdx, _sendDataIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 3);
            }
        }

        private void ResListInfo(P_Club_Agent_Grant_Credit_RES jn149)
        {            
            // A response starting at index 0 restarts the count. A first reply of 10 rows gives
            // 10, and a following reply of 30 rows from index 10 gives 40.
            if (jn149.s_idx == 0)
            {
                _recvDataIdx = 0;
            }
            _recvDataIdx += jn149.data_list.Count;

            List<LobbyClubMemberDetailGrantCreditScroll.GrantCreditModel> listData = new List<LobbyClubMemberDetailGrantCreditScroll.GrantCreditModel>();
            foreach (_s_club_agent_grantcredit item in jn149.data_list)
            {
                listData.Add(new LobbyClubMemberDetailGrantCreditScroll.GrantCreditModel()
                { 
                    agent = item,
                    clubNo = _clubNo,
                    timeZoneMinute = jn149.time_zone_minute
                });
            }

            // total_cnt and s_idx let the scroll place these rows at their absolute positions in
            // the full list.
            _scroll.SetDisp(jn149.total_cnt, jn149.s_idx, listData);
            _agentBalance = jn149.agent_balance;
            _clubBalance = jn149.club_balance;
            // Only the agent balance is shown. The club balance is kept only for the send-out
            // popup.
            _agentCreditBalanceText.text = NumberFormatting.FormatClubChip(_clubNo, jn149.agent_balance, ScalingMode.Auto);
        }

        protected virtual void ResetToFirstPage()
        {
            if (_scroll.Data == null)
                return;
            if (_scroll.IsInitialized)
            {
                // Unlike ReloadItems, this passes true to both RemoveItems and Refresh.
                _scroll.Data.RemoveItems(0, _scroll.Data.Count, true);
                _scroll.Refresh(true);
            }

            _sendDataIdx = -1;
            ReqDataIdxByPage(0);
        }

        protected virtual void ResetToSecondPage()
        {
            if (_scroll.Data == null)
                return;
            if (_scroll.IsInitialized)
            {
                _scroll.Data.RemoveItems(0, _scroll.Data.Count, true);
                _scroll.Refresh(false);
            }

            _sendDataIdx = -1;
            // Starts the new fetch at row index 1 instead of 0.
            ReqDataIdxByPage(1);
        }

        public void Reload()
        {            
            ReloadItems();
        }

        public void Show()
        {
            ReloadItems();
        }

        public void InitWithRegisterLimit(int clubNo, long agentNo, string role, _s_club_profile profile)
        {
            // Same setup as Init, but the guard is set through MarkSetLast rather than cleared,
            // and the label uses the register-limit key.
            _checkMarker.MarkSetLast();
            _clubNo = clubNo;
            _agentNo = agentNo;

            _profile = profile;
            _role = role;
            _agentCreditTitleText.text = ClubPermissions.GetAgentCreditBalanceLabel(role, "msg_mtt_register_limit");
        }

        public void InitWithEnglishTitle(int clubNo, long agentNo, string role, _s_club_profile profile)
        {
            // Same setup as Init, with UnmarkFlag on the guard and the "en" label argument.
            _checkMarker.UnmarkFlag();

            _clubNo = clubNo;
            _agentNo = agentNo;

            _profile = profile;
            _role = role;
            _agentCreditTitleText.text = ClubPermissions.GetAgentCreditBalanceLabel(role, "en");
        }

        private void OnChangeLastIndex(int idx)
        {
            // Requests more rows once the scroll's last index reaches the received count. With 10
            // rows received, index 10 requests rows from 10, and further events for the same index
            // are dropped by ReqDataIdx.
            if (_recvDataIdx <= idx)
            {
                ReqDataIdx(_recvDataIdx);
            }
        }

        /// <summary>
        /// Same paging rule as OnChangeLastIndex. The bind methods attach this one instead.
        /// </summary>
        private void OnChangeLastIndexBound(int idx)
        {
            if (_recvDataIdx <= idx)
            {
                ReqDataIdx(_recvDataIdx);
            }
        }

        /// <summary>
        /// Attaches the same handlers as Start, using the Bound scroll handler.
        /// </summary>
        protected virtual void BindListeners()
        {
            _scroll.onChangeLastIndex += OnChangeLastIndexBound;
            _sendOutButton.onClick.AddListener(OnClickSendOutButton);
            _claimBackButton.onClick.AddListener(OnClickClaimBackButton);
        }

        protected virtual void BindListenersWithVm()
        {
            _scroll.onChangeLastIndex += OnChangeLastIndexBound;
            // Routes send-out clicks to the "vm" permission check instead of "p1".
            _sendOutButton.onClick.AddListener(OnClickSendOutVmButton);
            _claimBackButton.onClick.AddListener(OnClickClaimBackButton);
        }
    }
}
