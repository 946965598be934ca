/*
 * Lets the user pick one satellite candidate tournament from a paged list and confirm it.
 * LoadPageData asks the server for a page under a scroll view id. The Candidate_Update_INFO reply
 * is turned into CandidateGameData items and handed to the base through ApplyItemData. Selecting
 * an item clears any earlier selection and stores its tour_no in SelectTourNo, which enables
 * ConfirmCommand while the value is non-zero. Confirming publishes the chosen game as ClubGameInfo
 * on the club messenger and closes the panel. Unsubscribing ends the server-side session tied to
 * the scroll view id.
 */
using System;
using System.Linq;
using DG.Tweening;
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public class SatelliteTourSelectPanel : ClubViewModelBase<SelectableItemViewModel>
{
    /// <summary>
    /// Tour number of the current choice; 0 means nothing is selected.
    /// </summary>
    public ObsProperty<int> SelectTourNo = new ObsProperty<int>(0);
    public readonly SimpleCommand ConfirmCommand;

    private int _scrollViewId;
    private SelectableItemViewModel _selectItem;
    public SatelliteTourSelectPanel(int clubNo, IServiceContainer container) : base(clubNo, container)
    {
        _socketSubscriber
            .Subscribe<ClubPackets3.P_Club_Satellite_Candidate_Start_RES>(On_P_Club_Satellite_Candidate_Start_RES)
            .Subscribe<ClubPackets3.P_Club_Satellite_Candidate_Update_INFO>(On_P_Club_Satellite_Candidate_Update_INFO);


        // Starts disabled and is enabled through SelectTourNo_ValueChanged once a tour is chosen.
        ConfirmCommand = new SimpleCommand(ConfirmCommand_Execute)
        {
            Enabled = false
        };

        SelectTourNo.ValueChanged += SelectTourNo_ValueChanged;
    }

    protected override SelectableItemViewModel CreateItemViewModel()
    {
        return new SelectableItemViewModel(Club.ClubNo, _container);
    }

    private void On_P_Club_Satellite_Candidate_Start_RES(ClubPackets3.P_Club_Satellite_Candidate_Start_RES data)
    {
    }

    private void ConfirmCommand_Execute()
    {
        if (_selectItem != null)
        {
            var tourData = _selectItem.Data.GameData;
            Club.Messenger.Publish(new ClubModels.ClubGameInfo(Club.ClubNo, tourData));
        }

        // The panel closes even when nothing was selected, in which case nothing is published.
        CloseAndDispose();
    }

    protected override void OnItemSelected(SelectableItemViewModel data)
    {
        base.OnItemSelected(data);

        // Clearing the earlier item keeps at most one IsSelect flag true.
        var prevItem = Items.FirstOrDefault(x => x.IsSelect.Value);
        if (prevItem != null)
        {
            prevItem.IsSelect.Value = false;
        }

        _selectItem = data;
        _selectItem.IsSelect.Value = true;
        SelectTourNo.Value = _selectItem.Data.GameData.tour_no;
    }

    private void On_P_Club_Satellite_Candidate_Update_INFO(ClubPackets3.P_Club_Satellite_Candidate_Update_INFO data)
    {
        if (data.err_cd != ErrorCode2.no_error)
            return;

        if (data.datas == null)
            return;

        // A fresh first page arriving while items are already shown means a reload, so the view is
        // asked to scroll back to its start.
        if (data.total_cnt > 0 && data.s_idx == 0 && Items.Count > 0)
        {
            ResetPosScrollRequest.Raise();
        }

        ObservableModel[] itemData = null;
        if (data.datas.Count > 0)
        {
            itemData = new ObservableModel[data.datas.Count];
            for (var i = 0; i < data.datas.Count; i++)
            {
                // Items whose tour_no matches the current choice come in already selected, so the
                // highlight stays when pages are reloaded.
                itemData[i] = new CandidateGameData(data.datas[i], SelectTourNo.Value == data.datas[i].tour_no);
            }
        }

        // itemData stays null for an empty page, and the base still gets total_cnt and s_idx.
        ApplyItemData(data.total_cnt, data.s_idx, itemData);
    }

    protected override void LoadPageData(int pageIndex, int pageMax)
    {
        // A new id is allocated when the first page is requested or none exists yet; later pages
        // reuse it, so every request in one scroll session shares the same id.
        if(pageIndex == 0 || _scrollViewId == 0)
            _scrollViewId = RALVEREL.DataManager.Instance.alloc_sequential_key();
        
        NetworkHub.Sender.GetClubSatelliteCandidateStart(Club.ClubNo, Club.UnionNo.Value, pageIndex, pageMax, _scrollViewId);
    }

    private void SelectTourNo_ValueChanged(object sender, EventArgs e)
    {
        // Confirm stays usable only while a non-zero tour number is selected.
        ConfirmCommand.Enabled = SelectTourNo.Value != 0;
    }

    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();
        // Tells the server that the candidate session for this scroll view id has ended.
        NetworkHub.Sender.EndSatelliteCandidateInfo(_scrollViewId);
    }
}
