/*
 * Panel view model that resolves a LogoutController from the service container when it is built
 * and exposes that controller's Model as the read-only Account.
 */
using UnityEngine;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Services;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Observables;

public class AccountViewModel : PanelViewModel
{
	protected LogoutController _accountService;
	public readonly KycPresenter Account;

    public AccountViewModel(IServiceContainer container, long id = -1L) : base(container, id)
    {
        _accountService = container.Resolve<LogoutController>();
        Account = _accountService.Model;
	}
}
