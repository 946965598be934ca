/// <summary>
/// Values from 101 and 201 start separate numbered groups; members after them count up from those
/// values.
/// </summary>
public enum ClientMessageType
{
    GMC_Game_Setting = 1,
    Set_No_TopMost,                 //최상단 하우스 enable/disable     
    MyProfile_Update,
    Smart_Focus,                    //다른 화면에 가려있는 경우 Activity를 Pop(웹보드 전면으로)
    Smart_Focus_GC,                 //다른 화면에 가려있는 경우 Activity를 Pop(GC원클릭페이히어 가리키기)
    My_Subscription_Update,         //웹보드 진입 시점을 제외하고 멤버십 구독 
    Get_Membership,                  //스냅샷 시 호출,
    GMC_Create_Channel_REQ,
    MGC_Create_Channel_RES,
    MGC_Close_INFO = 101,
    GMC_Change_LayOut= 201,
    GMC_Notice,
    GMC_Close_REQ,
}

public enum StepStatus
{
    None,
    Start,
    Succeeded,
    Failed,
    Info,
    Exception,
    Cancelled,
    Pending,
    Requested,
    Retried,
    Stopped,
    TimedOut,
}
