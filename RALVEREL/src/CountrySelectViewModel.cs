/*
 * Wraps a country list presenter in a panel view model. The confirm command hands the presenter's
 * selected country to the callback given at construction and then closes and disposes the panel,
 * and unsubscribing also disposes the presenter.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using System.Linq.Expressions;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Log;
using Loxodon.Framework.Commands;

public class CountrySelectViewModel : PanelViewModel
{
    public CountrySelectViewModel(string country, Loxodon.Framework.Services.IServiceContainer container,Action<string> onConfirm) : base(container)
    {
        ScrollViewModel = new CountryListPresenter(country, container);
        ClickConfirmCommand = new SimpleCommand(() => ClickConfirm());
        _onConfirm = onConfirm;
    }

    public CountryListPresenter ScrollViewModel;
    public SimpleCommand ClickConfirmCommand { get; }

    private Action<string> _onConfirm;

    private void ClickConfirm()
    {
        // A null callback is skipped and the panel still closes; the selection is read before
        // CloseAndDispose runs.
        _onConfirm?.Invoke(ScrollViewModel.SelectedCountry);
        CloseAndDispose();
    }

    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();
        ScrollViewModel.Dispose();
    }
}
