/*
 * Pages a club's inbox list from the server. The base class calls LoadPageData for a range, which
 * sends a list request. The response arrives through the subscription made in the constructor. It
 * is turned into ClubInfoMessage items and handed to ApplyItemData at the server's start index,
 * and ResizeRequest then signals listeners to re-lay out.
 */
using Loxodon.Framework.Interactivity;

public class ClubInboxListPresenter : ClubViewModelBase<ClubChatItemViewModel>
{
    public readonly InteractionRequest ResizeRequest = new InteractionRequest();
    public ClubInboxListPresenter (int aClubNo, Loxodon.Framework.Services.IServiceContainer container) : base(aClubNo, container)
    {
        _socketSubscriber.Subscribe<ProfileMessages.P_Inbox_Club_List_RES>(OnRes_Inbox_Club_List);
    }

    private void OnRes_Inbox_Club_List(ProfileMessages.P_Inbox_Club_List_RES res)
    {
        // A response with an error code or no data list is dropped without applying items or
        // raising ResizeRequest; an empty list still applies zero items and raises it.
        if (res.err_cd != ErrorCode2.no_error)
            return;
        if (res.datas == null)
            return;
        System.Collections.Generic.List<ClubInfoMessage> dataPost =
            new System.Collections.Generic.List<ClubInfoMessage>();
        int i;
        if (0 < res.datas.Count)
        {
            for (i = 0; i < res.datas.Count; ++i)
            {
                dataPost.Add(new ClubInfoMessage(res.datas[i]));
            }
        }     
        int count = dataPost.Count;
        int index = res.s_idx;
        ObservableModel[] arrayData =  dataPost.ToArray();
        ApplyItemData(count, index, arrayData);
    
        ResizeRequest.Raise();
    }

    protected override void LoadPageData(int aStartIndex, int aNeedCount)
    {
        // Each request asks for 50 entries starting at aStartIndex.
        NetworkHub.Sender.GetInboxClubList(Club.ClubNo, aStartIndex, 50);
    }

    protected override ClubChatItemViewModel CreateItemViewModel()
    {
        return new ClubChatItemViewModel(Club.ClubNo,this._container);
    }
}
