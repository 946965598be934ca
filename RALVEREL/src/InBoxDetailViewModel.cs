/*
 * Exposes the receive time, title and body of one inbox system message as observable properties.
 * The constructor subscribes to the socket's detail response, so the values change only when a
 * response without an error code arrives; error responses leave the previous values in place.
 */
using tortenia;
using RALVEREL;

public class InBoxDetailViewModel : PanelViewModel
{
    public ObsProperty<long> ReceiveTime = new ObsProperty<long>(0);
    public ObsProperty<string> Title = new ObsProperty<string>(string.Empty);
    public ObsProperty<string> Body = new ObsProperty<string>(string.Empty);

    public InBoxDetailViewModel(Loxodon.Framework.Services.IServiceContainer p_container) : base(p_container, -1L)
    {
        _socketSubscriber.Subscribe<ProfileMessages.P_Inbox_System_Detail_RES>(ResponseDetail);
    }

    void ResponseDetail(ProfileMessages.P_Inbox_System_Detail_RES res)
    {
        if(res.err_cd != ErrorCode2.no_error) { return; }
        ReceiveTime.Value = res.time;
        Title.Value = res.title;
        Body.Value = res.body;
    }
}
