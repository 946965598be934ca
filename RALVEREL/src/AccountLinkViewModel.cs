/// <summary>
/// Holds a login provider and exposes a command that asks the auth handler for a sign-up link with
/// it; the handler's callback drives the rest.
/// </summary>
public class AccountLinkViewModel : PanelViewModel
{
	private LoginProvider _authType;

	public Loxodon.Framework.Commands.SimpleCommand LinkageCommand;

	public LoginProvider AuthType
	{
		get
		{
			return _authType;
		}
		private set
		{
			_authType = value;
		}
	}

	public AccountLinkViewModel(Loxodon.Framework.Services.IServiceContainer container, LoginProvider authType)
		: base(container)
	{
		AuthType = authType;
		LinkageCommand = new(OnLinkage);
	}

	private void OnLinkCompleted(string result)
	{
		// The result string goes straight to the set-password popup, and only then is this panel
		// closed and disposed.
		Singleton2<PopupManager3>.Instance.ShowSetPasswordPopup(result);
		CloseAndDispose();
	}

	private void OnLinkage()
	{
		Singleton2<SnsAuthHandler>.Instance.RequestSignUpLink(AuthType, OnLinkCompleted);
	}
}
