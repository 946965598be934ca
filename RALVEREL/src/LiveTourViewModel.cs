/*
 * Builds a tabbed live-tour screen from one detail response, creating four child panel view models
 * (detail, register confirm, register complete, BRAVONORPlus) that share that response and the
 * service container. The constructor picks the opening tab and stores the guide URL and the
 * BRAVONORPlus purchase flag. OnStart must run before any flow works: it starts each child, wires
 * close requests and the detail panel's requests to tab switches, and subscribes to register
 * responses. A successful register response moves to the complete or BRAVONORPlus tab, and
 * UnsubscribeAll disposes every child.
 */
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;
using System;
using System.Collections.Generic;
using UnityEngine;

public class LiveTourViewModel : PanelViewModel
{
    /// <summary>
    /// Tabs are passed to the navigation model as their ToString() text, so renaming a member
    /// changes the panel name that is selected.
    /// </summary>
    public enum TourTab { Detail = 0, RegisterConfirm, RegisterComplete, BRAVONORPlus }
    public readonly ObsProperty<string> Title = new ObsProperty<string>(string.Empty);
    public readonly ObsProperty<string> SubText = new ObsProperty<string>(string.Empty);
    public readonly ObsProperty<string> Brand2 = new ObsProperty<string>(string.Empty);

    /// <summary>
    /// Filled in the constructor with the four child panels; OnStart starts and subscribes each one
    /// and UnsubscribeAll disposes each one.
    /// </summary>
    private readonly List<PanelViewModel> _panelVM = new();
    public PanelNavigationViewModel PanelViewModel => _panelNavigation;
    public SimpleCommand ShowGuideCommand => _showGuideCommand;

    private readonly SimpleCommand _showGuideCommand;
    private readonly PanelNavigationViewModel _panelNavigation;
    private readonly LiveTourRegistrationView _detailVM;
    private readonly LiveTourPurchaseViewModel _registerConfirmVM;
    private readonly LiveTourRegisterPopup _registerCompleteVM;

    private string _guideUrl;
    private bool _isBravonorPlus;

    public BRAVONORPlusPanelData BRAVONORPlusVM { get; }

    /// <summary>
    /// Every child receives the same detail response and id -1.
    /// </summary>
    public LiveTourViewModel(LiveTourPackets.P_Live_Tour_List_Detail_RES detail, IServiceContainer container, long id = -1) : base(container, id)
    {
        _panelNavigation = new PanelNavigationViewModel();
        _detailVM = new LiveTourRegistrationView(detail, container, -1);
        _registerConfirmVM = new LiveTourPurchaseViewModel(detail, container, -1);
        _registerCompleteVM = new LiveTourRegisterPopup(container, -1);
        BRAVONORPlusVM = new BRAVONORPlusPanelData(detail, container, -1);

        // These adds read the properties declared further down, which return the fields assigned
        // just above, so the assignments must come first.
        _panelVM.Add(DetailVM);
        _panelVM.Add(RegisterConfirmVM);
        _panelVM.Add(RegisterCompleteVM);
        _panelVM.Add(BRAVONORPlusVM);

        _showGuideCommand = new SimpleCommand(ShowGuide);

        Title.Value = detail.brand;
        SubText.Value = detail.name;
        Brand2.Value = detail.brand_2;

        // For example, registered = true with is_wsopplus_buy = false opens on Detail;
        // BRAVONORPlus opens only when both are true.
        PanelViewModel.InitPanelName = detail.registered && detail.is_wsopplus_buy
            ? TourTab.BRAVONORPlus.ToString()
            : TourTab.Detail.ToString();

        _guideUrl = detail.url;
        // Kept as a snapshot from the detail response; OnRegisterResponse reads it to choose the
        // tab shown after registering.
        _isBravonorPlus = detail.is_wsopplus_buy;
    }

    protected override void OnStart()
    {
        base.OnStart();
        foreach (var item in _panelVM)
        {
            // A close request from any child closes and disposes the whole screen, not just that
            // panel.
            item.StartCommand.Execute(null);
            item.ClosePopupRequest.Raised += OnPanelClosePopupRequested;
        }

        DetailVM.ConfirmRequest.Raised += OnDetailConfirmRequested;
        DetailVM.BravonorInstallRequest.Raised += OnBravonorInstallRequested;

        PanelViewModel.ClosePopupRequest.Raised += OnNavigationClosePopupRequested;

        // The RegisterConfirm panel has no direct handler here; the tab change after confirming
        // comes only from this socket response.
        _socketSubscriber.Subscribe<LiveTourPackets.P_Live_Tour_Register_RES>(OnRegisterResponse);
    }

    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();

        foreach (var item in _panelVM)
        {
            item.Dispose();
        }
    }

    protected override void GoBackPanel()
    {
        // Closing from Detail, RegisterComplete or BRAVONORPlus shuts the screen. Only
        // RegisterConfirm steps back through navigation history.
        if (PanelViewModel.SelectPanelName2.Equals(TourTab.Detail.ToString())
            || PanelViewModel.SelectPanelName2.Equals(TourTab.RegisterComplete.ToString())
            || PanelViewModel.SelectPanelName2.Equals(TourTab.BRAVONORPlus.ToString()))
        {
            CloseAndDispose();
            return;
        }

        // Any panel name not listed above, including one outside TourTab, falls through to
        // navigation history.
        PanelViewModel.BackCommand.Execute(null);
    }

    private void ShowGuide()
    {
        // A null, empty or whitespace URL leaves the guide command doing nothing.
        if (string.IsNullOrWhiteSpace(_guideUrl))
            return;

        ApiClient.OpenExternalUrl(_guideUrl);
    }

    public LiveTourPurchaseViewModel RegisterConfirmVM => _registerConfirmVM;

    private void OnDetailConfirmRequested(object sender, InteractionEventArgs e)
    {
        PanelViewModel.ChangeTabCommand2.Execute(TourTab.RegisterConfirm.ToString());
    }

    private void OnBravonorInstallRequested(object sender, InteractionEventArgs e)
    {
        PanelViewModel.ChangeTabCommand2.Execute(TourTab.BRAVONORPlus.ToString());
    }

    private void OnPanelClosePopupRequested(object sender, InteractionEventArgs e)
    {
        CloseAndDispose();
    }

    private void OnNavigationClosePopupRequested(object sender, InteractionEventArgs e)
    {
        CloseAndDispose();
    }

    public LiveTourRegistrationView DetailVM => _detailVM;

    private void OnRegisterResponse(LiveTourPackets.P_Live_Tour_Register_RES response)
    {
        // A failed registration leaves the current tab unchanged.
        if (response.err_cd != ErrorCode2.no_error)
            return;

        // For example, a user who already bought BRAVONORPlus goes to that tab; otherwise
        // RegisterComplete is shown.
        PanelViewModel.ChangeTabCommand2.Execute(_isBravonorPlus ? TourTab.BRAVONORPlus.ToString() : TourTab.RegisterComplete.ToString());
    }

    public LiveTourRegisterPopup RegisterCompleteVM => _registerCompleteVM;

    /// <summary>
    /// These getters return the same instances as the matching properties.
    /// </summary>
    public PanelNavigationViewModel GetPanelViewModel() => _panelNavigation;

    public SimpleCommand GetShowGuideCommand() => _showGuideCommand;

    public LiveTourRegistrationView GetDetailViewModel() => _detailVM;

    public LiveTourPurchaseViewModel GetRegisterConfirmViewModel() => _registerConfirmVM;

    public LiveTourRegisterPopup GetRegisterCompleteViewModel() => _registerCompleteVM;
}
