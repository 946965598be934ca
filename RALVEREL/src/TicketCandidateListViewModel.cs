/*
 * Paged list of ticket candidate games for a club, from which the user picks one and confirms.
 * LoadPageData requests a page tagged with a scroll view id. onGetTicketCandidateList drops
 * replies with an error, no data or another view id, wraps each entry as CandidateGameData and
 * hands the page to ApplyItemData. Selecting an item moves the IsSelect flag to it and sets
 * SelectTourNo, which enables ConfirmCommand when non-zero. Confirming publishes the chosen game
 * on the club messenger and closes.
 */
using System;
using System.Linq;
using UnityEngine;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;
using Loxodon.Framework.Binding;
using static ClubPackets3;

using RALVEREL;

public class TicketCandidateListViewModel : ClubViewModelBase<SelectableItemViewModel>
{
    public readonly SimpleCommand ConfirmCommand;

    /// <summary>
    /// Replies whose view_uid differs are ignored, and UnsubscribeAll ends the server feed for this
    /// id.
    /// </summary>
    private int _scrollViewId;
    private SelectableItemViewModel _selectItem;

    /// <summary>
    /// 0 means nothing chosen; ConfirmCommand is enabled only while it is non-zero.
    /// </summary>
    public ObsProperty<int> SelectTourNo = new ObsProperty<int>(0);

    public TicketCandidateListViewModel(int club_no, IServiceContainer container) : base(club_no, container)
    {

        //eng: subscribe message
        this._socketSubscriber

            .Subscribe<P_Club_Send_Ticket_Candidate_Start_RES>(onGetTicketCandidateStart)
            .Subscribe<P_Club_Send_Ticket_Candidate_Update_INFO>(onGetTicketCandidateList);

        this.ConfirmCommand = new SimpleCommand(onConfirm, false) { Enabled = false };

        this.SelectTourNo.ValueChanged += SelectTourNo_ValueChanged;
    }

    private void SelectTourNo_ValueChanged(object sender, EventArgs e)
    {
        this.ConfirmCommand.Enabled = this.SelectTourNo.Value != 0;
    }

    #region Override methods

    protected override SelectableItemViewModel CreateItemViewModel()
    {
        return new SelectableItemViewModel(this.Club.ClubNo, this._container);
    }

    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();
        NetworkHub.Sender.EndSendTicketCandidateInfo(this._scrollViewId);
    }

    protected override void OnItemSelected(SelectableItemViewModel item)
    {
        base.OnItemSelected(item);

        // Only the first flagged item is cleared, so the new item ends up the only one flagged
        // when at most one was flagged before.
        SelectableItemViewModel viewModel = this.Items.FirstOrDefault(x => x.IsSelect.Value);

        if (viewModel != null) viewModel.IsSelect.Value = false;

        this._selectItem = item;
        this._selectItem.IsSelect.Value = true;

        this.SelectTourNo.Value = this._selectItem.Data.GameData.tour_no;
    }

    protected override void LoadPageData(int s_idx, int cnt)
    {
        // A new id on page 0 makes replies still arriving for an earlier scroll fail the view_uid
        // check.
        if (s_idx == 0 || this._scrollViewId == 0)
        {
            this._scrollViewId = FSMonoSingleton<DataManager>.Instance.alloc_sequential_key();
        }

        //eng: Ticket_candidate_start 요청
        NetworkHub.Sender.StartSendTicketCandidate(this.Club.ClubNo, this.Club.UnionNo.Value, s_idx, cnt, this._scrollViewId);
    }

    #endregion Override methods

    /// <summary>
    /// With no selection nothing is published, but the view still closes.
    /// </summary>
    private void onConfirm()
    {
        //eng: messenger 프로세스 [Club]
        if (this._selectItem != null)
            this.Club.Messenger.Publish(new ClubModels.ClubGameInfo(this.Club.ClubNo, this._selectItem.Data.GameData));

        this.CloseAndDispose();
    }

    #region callback methods

    private void onGetTicketCandidateStart(P_Club_Send_Ticket_Candidate_Start_RES res)
    {

    }

    private void onGetTicketCandidateList(P_Club_Send_Ticket_Candidate_Update_INFO info)
    {
        if (info.err_cd != ErrorCode2.no_error)
            return;

        if (info.datas == null)
            return;

        // 다른 곳에서 요청한 결과는 무시한다
        if (info.view_uid != this._scrollViewId)
            return;

        // A fresh first page arriving while items are already shown resets the scroll position.
        if (info.total_cnt > 0 && info.s_idx == 0 && (this.Items.Count > 0))
        {
            this.ResetPosScrollRequest.Raise();
        }

        // Stays null for an empty page; ApplyItemData still receives total_cnt and s_idx.
        ObservableModel[] results = null;

        if (info.datas.Count > 0)
        {
            results = new ObservableModel[info.datas.Count];
            for (int i = 0; i < info.datas.Count; i++)
            {
                var sel_tour_no = this.SelectTourNo.Value;
                // The flag passed is whether the entry's tour_no equals the current selection, so
                // the chosen tour stays marked when pages reload.
                results[i] = new CandidateGameData(info.datas[i], sel_tour_no == info.datas[i].tour_no);
            }
        }

        this.ApplyItemData(info.total_cnt, info.s_idx, results);
    }

    #endregion callback methods
}
