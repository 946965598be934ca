/*
 * Carries one club inbox info packet as an observable model, set once through the constructor.
 */
using tortenia;
using UnityEngine;

public class ClubInfoMessage : ObservableModel
{
    public readonly ClubPackets.P_Inbox_Club_info ClubInfo;

    public ClubInfoMessage()
    {
    }

    public ClubInfoMessage(ClubPackets.P_Inbox_Club_info clubInfo)
    {
        ClubInfo = clubInfo;
    }
}
