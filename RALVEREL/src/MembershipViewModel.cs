/*
 * View model for a membership popup: it holds a localized message key, a fixed list of twelve item
 * view models, and a command that disposes the view model and asks PopupManager3 to close the
 * popup.
 */
using RALVEREL;

using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;
using Loxodon.Framework.ViewModels;
using Loxodon.Framework.Services;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MembershipViewModel : ItemListViewModel<ViewTypedViewModel>
{
    public List<ViewTypedViewModel> Items;
    public ObsProperty<string> MembershipLocalizedStringKey = new ObsProperty<string>();
    public readonly Loxodon.Framework.Commands.SimpleCommand GetMembershipCommand;
    public MembershipViewModel(Loxodon.Framework.Services.IServiceContainer container, string membershipLocalizedStringKey = null) : base(container, -1L)
    {
        // A null key falls back to msg_get_membership_default.
        MembershipLocalizedStringKey.TrySetValue(membershipLocalizedStringKey == null ? "msg_get_membership_default" : membershipLocalizedStringKey, false);
        Items = new List<ViewTypedViewModel>();
        // The twelve entries, with indices 0 to 11, are built up front; LoadPageData does nothing,
        // so paging never fills this list.
        for (var i = 0; i < 12; i++)
        {
            var lotterRecord = new ViewTypedViewModel(container, i);
            Items.Add(lotterRecord);
        }

        GetMembershipCommand = new SimpleCommand(() =>
        {
            CloseAndDispose();
            Singleton2<PopupManager3>.Instance.SendClosePopup();
        }, false);
    }

    protected override ViewTypedViewModel CreateItemViewModel()
    {
        // Returns the first prebuilt entry instead of creating a new one.
        return Items[0];
    }

    protected override void LoadPageData(int startIndex, int count)
    {
      
    }
}
