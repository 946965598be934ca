/*
 * Record of one client navigation event. The caller fills device_s, user, type and param.
 */
using UnityEngine;


public class ClientInfo2
{
    public enum NavigationTarget
    {
        Start,              //스타트 
        CreateAccount,      // 계정 생성시 
        Login,              // 로그인시 
        Scene,              // 씬 이동시 
        Popup,              // 팝업 생성시 
        Panel,              // 패널 변경시 
        Game,               // 게임시작시 
    }


    public string device_s;
    public string user;
    public NavigationTarget type;

    public string param;
    /// <summary>
    /// These initializers run when the object is constructed, so the timestamp, device id, platform
    /// and app version describe the moment of creation.
    /// </summary>
    public string time = TimeHelpers.FormatNowIso();
    public string device = AppEnvironment.DeviceCID;
    public ClientPlatform platform = AppEnvironment.Platform;
    public string version = Application.version;
}
