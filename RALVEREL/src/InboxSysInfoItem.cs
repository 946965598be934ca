/*
 * Holds one inbox system info packet as an observable model item.
 */
using static ClubPackets;

public class InboxSysInfoItem : ObservableModel {
    public P_Inbox_Sys_Info SysInfo;

    public InboxSysInfoItem() {
    }

    public InboxSysInfoItem(P_Inbox_Sys_Info sysInfo) {
        SysInfo = sysInfo;
    }
}
