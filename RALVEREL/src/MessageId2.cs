/// <summary>
/// Message ids in bands: 1001 to 1009 for settings, counter, table and jackpot items, 1101 to 1106
/// for MGC relay events with no 1104, and 1200 to 1203 for GMC items.
/// </summary>
public enum MessageId2
{
    Reload_GameSetting_Req = 1001,
    Reload_GameSetting_Info = 1002,
    Reload_Block_Avata = 1003,
    Change_Table_No = 1004,
    Set_Select_Time = 1005,
    Show_Counter = 1006,
    Jackpot_Info_REQ = 1007,
    Jackpot_Info_RES = 1008,
    Show_Popup_Jackpot_Information_INFO = 1009,
    MGC_Relay_Connected = 1101,
    MGC_Relay_ReConnect = 1102,
    MGC_Relay_DisConnected = 1103,
    MGC_Relay_Connect_Check_RES = 1105,
    MGC_Reconnect = 1106,
    GMC_Relay_Connect_Req = 1200,
    GMC_Relay_DisConnect = 1201,
    GMC_Relay_Connect_Check_REQ = 1202,
    GMC_Show_Holdem_Lobby = 1203
}
