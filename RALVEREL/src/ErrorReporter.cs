/*
 * Sets up OneSignal push notifications and turns a notification's payload into a jump to a game
 * table. InitializeOneSignal gives consent, initializes the SDK, attaches the handlers and asks
 * for permission when none has been decided. Clicked and foreground notifications both go through
 * HandleNotification. HandleNotification copies table_no and tour_no into static fields and then
 * asks TableManager to move to the matching table. The push subscription id is saved in PrefsStore
 * under "OneSignalUserID".
 */
using System;
using OneSignalSDK;
using UnityEngine;
using OneSignalSDK.Notifications;
using OneSignalSDK.Notifications.Models;
using OneSignalSDK.User.Models;
using NotificationPermissionChangedEventArgs = OneSignalSDK.Notifications.NotificationPermissionChangedEventArgs;

public static class ErrorReporter
{
    /// <summary>
    /// These values persist between notifications, so a payload with only tour_no is paired with
    /// the table number from an earlier payload.
    /// </summary>
    private static int _tableNo;
    private static int _tourNo;

    private static void OnPushSubscriptionChanged(object sender, PushSubscriptionChangedEventArgs args)
    {
        var current = args.State.Current;
        var previous = args.State.Previous;
        // Only non-empty ids are stored, so a change to an empty id keeps the previously saved
        // one.
        if (string.IsNullOrEmpty(current.Id) == false)
        {
            PrefsStore.SetString("OneSignalUserID", current.Id);
        }
    }

    /// <summary>
    /// InitializeOneSignal does not wait for the user's answer, and its try/catch does not cover
    /// exceptions raised after this await.
    /// </summary>
    private static async void RequestPermission()
    {
        await OneSignal.Notifications.RequestPermissionAsync(true);
    }

    private static void OnNotificationClicked(object sender, NotificationClickEventArgs args)
    {
        if (args == null)
        {
            Logger.LogError("[notifi]", "NotificationOpened result null");
            return;
        }

        HandleNotification(args.Notification);
    }

    private static void SetTourNo(int tourNo)
    {
        _tourNo = tourNo;
    }

    public static void QuitGame()
    {
        Application.Quit();
    }

    public static void InitializeOneSignal()
    {
        try
        {
            // Consent is set before Initialize.
            OneSignal.ConsentRequired = true;
            OneSignal.ConsentGiven = true;
            OneSignal.Initialize("YOUR_ONESIGNAL_APP_ID");
            OneSignal.Location.IsShared = false;

            // Clicked and ForegroundWillDisplay share one handler, so a notification shown while
            // the app is open also moves the table.
            OneSignal.Notifications.Clicked += OnNotificationClicked;
            OneSignal.Notifications.ForegroundWillDisplay += OnForegroundWillDisplay;
            OneSignal.User.PushSubscription.Changed += OnPushSubscriptionChanged;
            OneSignal.Notifications.PermissionChanged += OnPermissionChanged;

            // The prompt appears only while the permission is undecided.
            if (OneSignal.Notifications.PermissionNative == NotificationPermission.NotDetermined)
            {
                RequestPermission();
            }
        }
        catch (Exception ex)
        {
            Logger.LogError("[notifi]", "{0} {1} \n{2}", ex, ex.Message, ex.StackTrace);
        }
    }

    private static void OnPermissionChanged(object sender, NotificationPermissionChangedEventArgs args)
    {
    }

    public static int GetTourNo()
    {
        return _tourNo;
    }

    private static void SetTableNo(int tableNo)
    {
        _tableNo = tableNo;
    }

    /// <summary>
    /// int.Parse throws on non-numeric values, and nothing here catches it. Example: the tour is 2
    /// from an earlier payload, and a new payload {"table_no":"3"} arrives; the lookup then uses
    /// (2, 3).
    /// </summary>
    private static INotification HandleNotification(INotification notification)
    {
        var data = notification.AdditionalData;
        if (data == null || 0 == data.Count)
        {
            return null;
        }

        if (data.TryGetValue("table_no", out object t))
        {
            SetTableNo(int.Parse(t.ToString()));
        }

        if (data.TryGetValue("tour_no", out object t2))
        {
            SetTourNo(int.Parse(t2.ToString()));
        }

        var index = Singleton2<TableManager>.Instance.FindTableIndexByNo(GetTourNo(), GetTableNo(), true);
        // -1 means no table matched, and nothing moves.
        if (index != -1)
        {
            Singleton2<TableManager>.Instance.RaiseMoveTable(index, false);
        }

        return notification;
    }

    private static void OnForegroundWillDisplay(object sender, NotificationWillDisplayEventArgs args)
    {
        if (args == null)
        {
            Logger.LogError("[notifi]", "NotificationReceived result null");
            return;
        }

        HandleNotification(args.Notification);
    }

    public static int GetTableNo()
    {
        return _tableNo;
    }
}
