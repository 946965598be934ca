/*
 * Shows a searchable, paged list of club agents for one player, lets one be chosen and sends that
 * choice to the server. Init stores the club and player and starts a search. SendSearch clears the
 * scroll and requests from index 0. Agent-list responses from any handler go to RecvDataInfo,
 * which fills the scroll. When the scroll reports a last index at or beyond the rows received, the
 * next block is requested. OnChangeSelect keeps at most one row on and enables the link button
 * while one is.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using DG.Tweening;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.ViewModels;
using Loxodon.Framework.Views;

namespace RALVEREL
{

public class LobbyClubMemberDetailAgentLinkPanel : MonoBehaviour
{
    [SerializeField]
    LobbyClubMemberDetailAgentLinkScroll _scroll;

    /// <summary>
    /// Start index of the last request; -1 means none, so Send(0) after a reset is not dropped as a
    /// repeat.
    /// </summary>
    int _sendDataIdx = -1;

    /// <summary>
    /// Rows received so far, which is also the start index of the next request.
    /// </summary>
    int _recvDataIdx;

    [SerializeField]
    InputField _searchInput;

    [SerializeField]
    ToggleGroup _toggleGroup;

    [SerializeField]
    Button _linkButton;

    string _searchText = string.Empty;

    int _clubNo;
    long _agentNo;
    long _playerNo;
    /// <summary>
    /// Selected agent's user_no, or 0 for none; rows loaded later are checked against it.
    /// </summary>
    long _selectAgentNo;

    void SendSearch()
    {
        if (_scroll.Data == null) return;

        // Rows are removed only once the scroll is initialized.
        if (_scroll.IsInitialized)
        {
            _scroll.Data.RemoveItems(0, _scroll.Data.Count, false);

            _scroll.Refresh(false, false);
        }

        _sendDataIdx = -1;

        Send(0);
    }

    void Send(int idx)
    {
        // Drops a repeat request for the same index, e.g. when the scroll reports its last index
        // several times before the reply arrives.
        if (_sendDataIdx == idx) return;

        _sendDataIdx = idx;

        // The first block asks for GetPageCount rows and later blocks three times that, so a page
        // count of 10 gives 10 rows, then 30.
        NetworkHub.Sender.GetClubMemberAgentList(
            _clubNo,
            _sendDataIdx,
            _sendDataIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 3,
            _searchText, _playerNo);
    }

    public void ResDataInfo(tortenia.pk_encoder result)
    {
        var res_data = result as ClubPackets3.P_Club_Member_Agent_List_RES;
        if (res_data != null)
        {
            RecvDataInfo(res_data);
            return;
        }
    }

    void RecvDataInfo(ClubPackets3.P_Club_Member_Agent_List_RES res_data)
    {
        // A reply starting at 0 belongs to a new search, so the running count restarts.
        if(res_data.s_idx == 0)
        {
            _recvDataIdx = 0;
        }

        // For example, 10 rows at s_idx 0 and then 30 more give 40, where the next request starts.
        _recvDataIdx += res_data.data_list.Count;

        List<LobbyClubMemberDetailAgentLinkScroll.AgentLinkData> models = new List<LobbyClubMemberDetailAgentLinkScroll.AgentLinkData>();
        foreach (var data in res_data.data_list)
        {
            models.Add(
                new LobbyClubMemberDetailAgentLinkScroll.AgentLinkData
                {
                    agent = data,
                    isOn = data.UserData.user_no == _selectAgentNo,
                    onChangeSelect = OnChangeSelect,
                });
        }

        _scroll.SetDisp(res_data.total_cnt, res_data.s_idx, models);
    }

    void LastIndexAct(int lastIndex)
    {
        if (_recvDataIdx <= lastIndex)
        {
            Send(_recvDataIdx);
        }
    }

    #region Res

    public void HandleAgentListResponse(tortenia.pk_encoder result)
    {
        var res_data = result as ClubPackets3.P_Club_Member_Agent_List_RES;
        if (res_data != null)
        {
            RecvDataInfo(res_data);
            return;
        }
    }

    public void HandleAgentListResponseAlternate(tortenia.pk_encoder result)
    {
        var res_data = result as ClubPackets3.P_Club_Member_Agent_List_RES;
        if (res_data != null)
        {
            RecvDataInfo(res_data);
            return;
        }
    }

    public void HandleAgentListPacket(tortenia.pk_encoder result)
    {
        var res_data = result as ClubPackets3.P_Club_Member_Agent_List_RES;
        if (res_data != null)
        {
            RecvDataInfo(res_data);
            return;
        }
    }

    #endregion

    #region Req

    void OnChangeSelect(long userno, bool isOn)
    {
        if (isOn)
        {
            _selectAgentNo = userno;

            // Turns off every other loaded row so only one stays selected.
            foreach (var item in _scroll.Data)
            {
                if (item.data != null && item.data.agent.UserData.user_no != userno)
                {
                    item.data.isOn = false;
                }
            }
        }
        else
        {
            _selectAgentNo = 0;
        }

        // Enabled only while some loaded row is on.
        _linkButton.interactable =
            _scroll.Data.Where(x => x.data != null ? x.data.isOn : false).Count() > 0;
    }

    #endregion


    public void Init(int clubNo, long playerNo)
    {
        _clubNo = clubNo;
        _playerNo = playerNo;

        _linkButton.interactable = false;

        SendSearch();
    }

    #region Ui

    void Start()
    {
        _scroll.onChangeLastIndex += LastIndexAct;

        _searchInput.onValueChanged.AddListener(OnChangeSearchValue);

        _linkButton.onClick.AddListener(OnClickLink);
    }

    void OnChangeSearchValue(string value)
    {
        // Zero-width spaces are stripped so they do not count toward the length.
        value = value.Trim('\u200B');

        var len = value.Length;

        // One or two characters are ignored; an empty value clears the filter and reloads
        // everything.
        if (len > 0 && len < 3) return;

        _searchText = value;

        SendSearch();
    }

    void OnClickLink()
    {
        // First throws when no row is on, so this relies on the button being enabled only while
        // one is.
        var user_no = _scroll.Data.First(t => t.data.isOn == true).data.agent.UserData.user_no;

        
        NetworkHub.Sender.LinkClubMemberAgentUpline(_clubNo, true, _playerNo, user_no);
    }


    #endregion
}

}//end of namespace
