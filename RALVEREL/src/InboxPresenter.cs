/*
 * Shows a club's system inbox as a list. Loading sends a request for the system inbox list, and
 * the response handler subscribed in the constructor wraps each received entry in an
 * InboxSysInfoItem. It then loads the items into the list and raises ResizeRequest so the view can
 * lay itself out again.
 */
using System;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;
using UnityEngine;

public class InboxPresenter : ClubViewModelBase<InboxSysInfoItemViewModel>
{
    public InboxPresenter(int clubNo, IServiceContainer container) : base(clubNo, container)
    {
        this._socketSubscriber.Subscribe<ProfileMessages.P_Inbox_System_List_RES>(new Action<ProfileMessages.P_Inbox_System_List_RES>(this.OnInboxSystemListReceived));
    }

    private void OnInboxSystemListReceived(ProfileMessages.P_Inbox_System_List_RES response)
    {
        // Responses with an error code or null data are dropped and leave the list as it was; an
        // empty list passes a null array with count 0.
        if (response.err_cd != ErrorCode2.no_error)
        {
            return;
        }
        if (response.datas == null)
        {
            return;
        }
        InboxSysInfoItem[] array = null;
        if (response.datas.Count > 0)
        {
            array = new InboxSysInfoItem[response.datas.Count];
            for (int i = 0; i < response.datas.Count; i++)
            {
                array[i] = new InboxSysInfoItem(response.datas[i]);
            }
        }
        this.ApplyItemData(response.datas.Count, 0, array);
        this.ResizeRequest.Raise();
    }

    protected override void LoadPageData(int pageIndex, int pageSize)
    {
        // Ignores the page arguments and always requests the whole list, with English as the
        // language.
        NetworkHub.Sender.GetInboxSystemList(LanguageCode.english);
    }

    protected override InboxSysInfoItemViewModel CreateItemViewModel()
    {
        return new InboxSysInfoItemViewModel(Club.ClubNo, this._container);
    }

    public readonly InteractionRequest ResizeRequest = new InteractionRequest();
}
