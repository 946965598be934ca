/*
 * Drives a club leaderboard ranking scroll for the parent popup's club. InitPanel sets up the
 * scroll, allocates a fresh view_uid from DataManager and forces the first request. Later page
 * requests go to the server under that view_uid, and only ranking updates carrying the same uid
 * reach the scroll. Disabling the panel ends the ranking view for that uid.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using RALVEREL;

namespace RALVEREL
{
public class club_leaderboard_player_main_detail_panel : MonoBehaviour
{
    [SerializeField]
    private club_leaderboard_player_main_detail_popup _parent;

    [SerializeField]
    private club_leaderboard_player_main_detail_scroll _list_scroll;

    private int view_uid;

    public bool init_yn { get; private set; }

    public void InitPanel(bool is_bookmark, EventStatus enum_type)
    {
        init_yn = true;
        _list_scroll.InitScroll(is_bookmark, enum_type);
        // A new key per init means updates addressed to an earlier view_uid are dropped in the
        // receiver.
        view_uid = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
        _list_scroll.SendUpdate(forceSend: true);
    }

    public void OnSecTime()
    {
        _list_scroll.OnSecTime();
    }

    public int GetClubNo()
    {
        return _parent.club_no;
    }

    public void SetScroll(
        int _view_uid,
        int total_cnt,
        int s_idx,
        ref List<PokerPackets2.P_Club_TLB_Rank> data_list,
        EventStatus enum_type,
        bool is_first)
    {
        _list_scroll.SetDisp(view_uid, total_cnt, s_idx, data_list, enum_type, is_first);
    }

    public void SendLiveEventList(
        int s_idx_new,
        int way_type)
    {
        // Asks the server for ranking rows starting at s_idx_new for the parent's club and
        // leaderboard.
        NetworkHub.Sender.StartClubTlbViewRanking(view_uid, _parent.club_no, _parent.lb_no, s_idx_new, way_type);
    }

    // receiver

    public void Draw_P_Club_TLB_View_Ranking_Update_INFO(
        ClubPackets3.P_Club_TLB_View_Ranking_Update_INFO rep,
        EventStatus enum_type)
    {
        // Updates belonging to another view or an older view_uid are ignored.
        if (rep.view_uid != view_uid)
        {
            return;
        }
        SetScroll(
            view_uid,
            rep.total_cnt,
            rep.s_idx,
            ref rep.datas,
            enum_type,
            rep.err_cd == ErrorCode2.no_error_value_2);
    }

    // sender

    private void Awake()
    {
    }

    public void OnDisable()
    {
        // Ends the ranking view session that was opened under the current view_uid for this club.
        NetworkHub.Sender.EndClubTlbViewRanking(view_uid, _parent.club_no);
    }
}
}
