// Stand-in for OneSignal (OneSignalSDK): push notifications on a desktop without the service: no push subscription, permission refused.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using OneSignalSDK.Notifications;
using OneSignalSDK.User.Models;

namespace OneSignalSDK
{
    public static class OneSignal
    {
        /// <summary>
        /// In this stub the consent flags are plain stored values that nothing reads. The OneSignal
        /// SDK instead passes them to its native layer, which holds back the user's data until
        /// consent is given when consent is required.
        /// </summary>
        public static bool ConsentRequired { get; set; }
        public static bool ConsentGiven { get; set; }
        public static LocationManager Location { get; } = new LocationManager();
        public static NotificationsManager Notifications { get; } = new NotificationsManager();
        public static UserManager User { get; } = new UserManager();

        // Nothing to start: no push service is reached from here.
        public static void Initialize(string appId)
        {
        }
    }

    public class LocationManager
    {
        public bool IsShared { get; set; }
    }

    public class UserManager
    {
        public PushSubscription PushSubscription { get; } = new PushSubscription();
    }
}

namespace OneSignalSDK.User.Models
{
    // The device's push subscription; a desktop gets no push token, so Changed never fires.
    public class PushSubscription
    {
        public event EventHandler<PushSubscriptionChangedEventArgs> Changed;
    }

    public class PushSubscriptionState
    {
        public string Id { get; }

        public PushSubscriptionState(string id)
        {
            Id = id;
        }
    }

    public class PushSubscriptionChangedState
    {
        public PushSubscriptionState Previous { get; }
        public PushSubscriptionState Current { get; }

        public PushSubscriptionChangedState(PushSubscriptionState previous, PushSubscriptionState current)
        {
            Previous = previous;
            Current = current;
        }
    }

    public class PushSubscriptionChangedEventArgs : EventArgs
    {
        public PushSubscriptionChangedState State { get; }

        public PushSubscriptionChangedEventArgs(PushSubscriptionChangedState state)
        {
            State = state;
        }
    }
}

namespace OneSignalSDK.Notifications.Models
{
    public interface INotification
    {
        Dictionary<string, object> AdditionalData { get; }
    }
}

namespace OneSignalSDK.Notifications
{
    using OneSignalSDK.Notifications.Models;

    public enum NotificationPermission
    {
        NotDetermined,
        Denied,
        Authorized
    }

    public class NotificationClickEventArgs : EventArgs
    {
        public INotification Notification { get; }

        public NotificationClickEventArgs(INotification notification)
        {
            Notification = notification;
        }
    }

    public class NotificationWillDisplayEventArgs : EventArgs
    {
        public INotification Notification { get; }

        public NotificationWillDisplayEventArgs(INotification notification)
        {
            Notification = notification;
        }
    }

    public class NotificationPermissionChangedEventArgs : EventArgs
    {
        public bool Permission { get; }

        public NotificationPermissionChangedEventArgs(bool permission)
        {
            Permission = permission;
        }
    }

    // No notification reaches a desktop without the service, so Clicked and ForegroundWillDisplay never fire.
    public class NotificationsManager
    {
        public event EventHandler<NotificationClickEventArgs> Clicked;
        public event EventHandler<NotificationWillDisplayEventArgs> ForegroundWillDisplay;
        public event EventHandler<NotificationPermissionChangedEventArgs> PermissionChanged;

        /// <summary>
        /// This starts as NotDetermined and changes only through RequestPermissionAsync in this
        /// stub. The SDK instead reports the device's actual notification permission.
        /// </summary>
        public NotificationPermission PermissionNative { get; private set; } = NotificationPermission.NotDetermined;

        // The desktop refuses: the permission becomes Denied and the answer is false.
        public Task<bool> RequestPermissionAsync(bool fallbackToSettings)
        {
            if (PermissionNative == NotificationPermission.NotDetermined)
            {
                PermissionNative = NotificationPermission.Denied;
                PermissionChanged?.Invoke(this, new NotificationPermissionChangedEventArgs(false));
            }
            return Task.FromResult(false);
        }
    }
}
