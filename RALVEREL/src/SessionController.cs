/*
 * Keeps a notification badge model and a factory of per-item view models, built in OnInitialize
 * from the same messenger and container. OnRelease disposes every cached item, clears the cache
 * and releases the model. A successful logout response runs OnRelease.
 */
using UnityEngine;

public class SessionController : DisposableViewModel
{
    NotificationItemViewModelFactory _cache;

    protected override void OnInitialize(Loxodon.Framework.Services.IServiceContainer container)
    {
        base.OnInitialize(container);

        _socketSubscriber
            .Subscribe<ProfileMessages.P_Notification_INFO>(Notification_INFO)
            .Subscribe<ProfileMessages.P_CONN_Logout_RES>(LoginOut_CONN_Logout_RES_INFO);

        Model = new NotificationBadge_VM(Messenger, container);

        _cache = new NotificationItemViewModelFactory(Messenger, container, Model);
    }

    protected override void OnDisposed()
    {
    }

    public override void OnRelease()
    {
        // Items are disposed before Clear, because Clear leaves no way to reach them.
        foreach (var item in _cache.All)
            item.Dispose();

        _cache.Clear();
        Model.ReleaseResources();
    }

    private void LoginOut_CONN_Logout_RES_INFO(ProfileMessages.P_CONN_Logout_RES IN_SC_CONN_Logout_RES_INFO)
    {
        if (ErrorCode2.no_error != IN_SC_CONN_Logout_RES_INFO.err_cd)
            return;

        OnRelease();
    }

    private void Notification_INFO(ProfileMessages.P_Notification_INFO IN_SC_CONN_Notification_INFO)
    {
        // An incoming notification only sends a request back with fixed arguments 0 and false; the
        // packet content is not read.
        NetworkHub.Sender.SendNotification(0, false);
    }

    public ClubNotificationViewModel GetViewModel(int Idx)
    {
        return _cache.Resolve(Idx);
    }

    public NotificationBadge_VM Model { get; private set; }
}
