/*
 * Builds a request that carries the device's identity, its current network reachability and a
 * fixed client platform, all set in the constructor on top of the base request type.
 */
using Newtonsoft.Json;

public class DeviceInfo2 : BaseRequest2
{
    private int _networkType;
    public string device_id { get => _deviceId;
        set => _deviceId = value; }

    private string _deviceId = "";
		
    public int network_type { get => _networkType;
        set => _networkType = value; }

		
    public string client_platform { get => _clientPlatform;
        set => _clientPlatform = value; }

    private string _clientPlatform = "";
		
    public DeviceInfo2(int requestType) : base(requestType)
    {
        device_id = AppEnvironment.DeviceCID;
        // Casts Unity's reachability enum to its underlying integer, so the payload holds a number
        // rather than a name.
        network_type = (int)UnityEngine.Application.internetReachability;
        client_platform = "PC";
    }
}
