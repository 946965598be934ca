/*
 * Builds the sign-up and forgot-password polling models when the view model is initialized,
 * handing each the shared Messenger and the service container, and disposes both when the view
 * model is disposed.
 */
using Loxodon.Framework.Services;

public class ExternalLoginViewModel : DisposableViewModel
{
	private SignUpPollingState _externalSignUpModel;
	public SignUpPollingState ExternalSignUpModel { get => _externalSignUpModel; set => _externalSignUpModel = value; }

	private ForgotPasswordPolling _externalForgotPasswordModel;
	public ForgotPasswordPolling ExternalForgotPasswordModel { get => _externalForgotPasswordModel; set => _externalForgotPasswordModel = value; }

	protected override void OnInitialize(IServiceContainer container)
	{
		base.OnInitialize(container);
		ExternalSignUpModel = new SignUpPollingState(Messenger, container);
		ExternalForgotPasswordModel = new ForgotPasswordPolling(Messenger, container);
	}

	protected override void OnDisposed()
	{
		// Relies on OnInitialize having run first; before that, both fields are still null.
		ExternalSignUpModel.Dispose();
		ExternalForgotPasswordModel.Dispose();
	}
}
