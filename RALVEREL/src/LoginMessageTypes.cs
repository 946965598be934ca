/// <summary>
/// Nests an empty login message base and one subclass that holds a V2 login response, fixed at
/// construction.
/// </summary>
public class LoginMessageTypes
{
    public class LoginMessageBase
    {
    }

    public class LoginResponseMessage : LoginMessageBase
    {
        public readonly ProfileMessages.P_CONN_Login_V2_RES LoginResponse;

        public LoginResponseMessage(ProfileMessages.P_CONN_Login_V2_RES response)
        {
            LoginResponse = response;
        }
    }

}
