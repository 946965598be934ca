/// <summary>
/// Builds a navigation request aimed at account creation, keeping the value's string form as the
/// parameter and, if given, the message's string form in msg.
/// </summary>
public class CreateAccountRequest : ClientInfo2
{
	public enum SignUpAction
	{
		sign_up_btn = 1,
		show_popup = 2,
		sign_up2_btn = 3,
		password_not_match = 4,
		get_code = 5,
		terms_privacy = 6,
		send = 7,
		close = 8,
		validation_email = 9,
		change_code = 10,
		change_password = 11
	}

	public string msg;

	public CreateAccountRequest(object value, object message = null)
	{
		type = NavigationTarget.CreateAccount;
		param = value.ToString();
		if (message != null)
		{
			msg = message.ToString();
		}
	}
}
