/*
 * Supplies club notification view models keyed by an integer. Each one is built from the
 * messenger, service container and badge view model passed in at construction.
 */
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;
using Loxodon.Log;
using Newtonsoft.Json;

public class NotificationItemViewModelFactory : KeyedRepository<ClubNotificationViewModel,int>
{
    private readonly Loxodon.Framework.Messaging.Messenger _messenger;
    private readonly Loxodon.Framework.Services.IServiceContainer _container;

    private readonly NotificationBadge_VM _notificationModel;

    public NotificationItemViewModelFactory(Loxodon.Framework.Messaging.Messenger messenger
        , Loxodon.Framework.Services.IServiceContainer container
        , NotificationBadge_VM notificationModel)
    {
        _messenger   = messenger;
        _container   = container;
        _notificationModel = notificationModel;
    }

    /// <summary>
    /// Creates a new ClubNotificationViewModel for the key, sharing the same messenger, container
    /// and badge model with every other item.
    /// </summary>
    protected override ClubNotificationViewModel GetByKey(int param)
    {
        return new ClubNotificationViewModel(_messenger
            , param
            , _container
            , _notificationModel);
    }
}
