/// <summary>
/// Message object that passes 102 to the DeviceInfo2 base constructor, then fills client_ip from
/// AppEnvironment.ServerAddress.Value and guid from AppEnvironment.DeviceSCID; error_message starts
/// empty, and each property simply reads or writes its backing string.
/// </summary>
public class ClientRequestMessage : DeviceInfo2
{
    private string _clientIp = "";
    private string _guid = "";
    private string _errorMessage = "";

    public ClientRequestMessage() : base(102)
    {
        client_ip = AppEnvironment.ServerAddress.Value;
        guid = AppEnvironment.DeviceSCID;
    }

    public string client_ip
    {
        get { return _clientIp; }
        set { _clientIp = value; }
    }

    public string guid
    {
        get { return _guid; }
        set { _guid = value; }
    }

    public string error_message
    {
        get { return _errorMessage; }
        set { _errorMessage = value; }
    }
}
