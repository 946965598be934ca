/*
 * Sends analytics events for app opens, logins and named page, screen and signup events through an
 * IPayloadReceiver. OnInitialize must run first: it creates that receiver, hands it the platform
 * write key and subscribes OnLoginMessage to the login messenger, and OnDisposed releases that
 * subscription. Every tracking method returns without sending in offline mode or off mobile.
 * TrackAppOpen sends at most once per instance and folds any pending utm deep link into its event.
 */
using System;
using System.Collections.Generic;

public class AnalyticsTracker : DisposableViewModel
{
	private const string OpenCount = "open_count";

	private string _advertisingId;

	private bool _trackingEnabled;

	private bool _isOpen;

	private string _referrer = string.Empty;

	private Dictionary<string, string> _utmAddon = new Dictionary<string, string>();

	private IPayloadReceiver _segmentBridge;

	private MessageSubscriber _loginSubscriber;

	/// <summary>
	/// Chooses the key by platform and by live site versus development; desktop and any mobile
	/// platform other than Android or iOS fall through to string.Empty.
	/// </summary>
	private string WriteKey
	{
		get
		{
			if (AppEnvironment.IsMobile())
			{
				if (AppEnvironment.IsAndroid())
				{
					if (!AppEnvironment.IsLiveSite())
					{
						return "ANDROID_DEV_WRITE_KEY";
					}
					return "ANDROID_LIVE_WRITE_KEY";
				}
				if (AppEnvironment.IsIos())
				{
					if (!AppEnvironment.IsLiveSite())
					{
						return "IOS_DEV_WRITE_KEY";
					}
					return "IOS_LIVE_WRITE_KEY";
				}
			}
			return string.Empty;
		}
	}

	public void TrackAppOpen()
	{
		if (AppEnvironment.IsOfflineMode() || !AppEnvironment.IsMobile())
		{
			return;
		}
		// Later calls on the same instance return here, so the open or install event goes out at
		// most once per tracker.
		if (_isOpen)
		{
			return;
		}
		_isOpen = true;
		ICouponItem link;
		// A pending utm deep link is merged into the event: on iOS its unescaped value becomes the
		// referrer, its query pairs overwrite matching keys in _utmAddon, and the link is then
		// consumed.
		if (Singleton2<OptionsManager>.Instance.DLink.TryGetDataByType("utm", out link))
		{
			RALVEREL.DLinkUTM dLinkUTM = link as RALVEREL.DLinkUTM;
			if (dLinkUTM != null)
			{
				if (AppEnvironment.IsIos())
				{
					_referrer = Uri.UnescapeDataString(dLinkUTM.value);
				}
				foreach (KeyValuePair<string, string> item in dLinkUTM.AddQuery)
				{
					DictionaryExtensions.AddOrUpdate(_utmAddon, item.Key, item.Value);
				}
				link.Consume();
			}
		}
		// The stored open count picks the event: a count of 0 on first launch sends an install
		// event and stores 1, while a count of 1 on a later launch sends an open event and stores
		// 2.
		int num = PrefsStore.GetInt("open_count", 0);
		if (num == 0)
		{
			_segmentBridge.HandlePayload(AnalyticsEvents.AnalyticsEventBuilder.CreateAppInstall().WithAdvertisingId(_advertisingId).WithAdTracking(_trackingEnabled.ToString())
				.WithReferer(_referrer)
				.AddParameters(_utmAddon)
				.Build());
		}
		else
		{
			_segmentBridge.HandlePayload(AnalyticsEvents.AnalyticsEventBuilder.CreateOpen().WithAdvertisingId(_advertisingId).WithAdTracking(_trackingEnabled.ToString())
				.WithReferer(_referrer)
				.AddParameters(_utmAddon)
				.Build());
		}
		PrefsStore.SetInt("open_count", num + 1);
	}

	protected override void OnDisposed()
	{
		_loginSubscriber.Dispose();
	}

	/// <summary>
	/// Subscribed in OnInitialize; it sends a login event only while the Login scene is current,
	/// carrying the account type, user number and email.
	/// </summary>
	public void OnLoginMessage(LoginMessageTypes.LoginResponseMessage message)
	{
		if (SceneRouter.IsCurrentScene(AppScene.Login) && !AppEnvironment.IsOfflineMode() && AppEnvironment.IsMobile())
		{
			_segmentBridge.HandlePayload(AnalyticsEvents.AnalyticsEventBuilder.CreateLogin().WithSignupType(Singleton2<LoginManager>.Instance.Account.ToString())
				.WithGgpassId(Singleton2<UserAccount>.Instance.GetUserNo().ToString())
				.WithUserEmail(Singleton2<UserAccount>.Instance.GetEmail())
				.Build());
		}
	}

	public void TrackPageEvent(string eventName)
	{
		if (!AppEnvironment.IsOfflineMode() && AppEnvironment.IsMobile())
		{
			_segmentBridge.HandlePayload(AnalyticsEvents.AnalyticsEventBuilder.CreateV().WithVmTag(eventName).BuildCopy());
		}
	}

	public void OnIntroMessage(LoginMessageTypes.LoginResponseMessage message)
	{
		if (SceneRouter.IsCurrentScene(AppScene.Intro) && !AppEnvironment.IsOfflineMode() && AppEnvironment.IsMobile())
		{
			_segmentBridge.HandlePayload(AnalyticsEvents.AnalyticsEventBuilder.CreateVm().WithSignupType(Singleton2<LoginManager>.Instance.Account.ToString())
				.WithD2(Singleton2<UserAccount>.Instance.GetUserNo().ToString())
				.WithVmTag(Singleton2<UserAccount>.Instance.GetEmail())
				.BuildSnapshot());
		}
	}

	public void TrackScreenEvent(string eventName)
	{
		if (!AppEnvironment.IsOfflineMode() && AppEnvironment.IsMobile())
		{
			_segmentBridge.HandlePayload(AnalyticsEvents.AnalyticsEventBuilder.CreateV().WithVmTag(eventName).BuildCopy());
		}
	}

	public void TrackSimpleEvent(string eventName)
	{
		if (!AppEnvironment.IsOfflineMode() && AppEnvironment.IsMobile())
		{
			_segmentBridge.HandlePayload(AnalyticsEvents.AnalyticsEventBuilder.CreateSignup().WithVmTag(eventName).Build());
		}
	}

	protected override void OnInitialize(Loxodon.Framework.Services.IServiceContainer container)
	{
		base.OnInitialize(container);
		// The receiver has to exist before any tracking call, since each one dereferences
		// _segmentBridge.
		_segmentBridge = new TextEventHandler();
		_segmentBridge.HandleMessage(WriteKey);
		_loginSubscriber = new MessageSubscriber(Singleton2<LoginManager>.Instance.Messenger);
		_loginSubscriber.Subscribe<LoginMessageTypes.LoginResponseMessage>(OnLoginMessage);
	}

	public void TrackEventWithLabel(string label)
	{
		if (!AppEnvironment.IsOfflineMode() && AppEnvironment.IsMobile())
		{
			_segmentBridge.HandlePayload(AnalyticsEvents.AnalyticsEventBuilder.CreateSignup().WithUserEmail(label).Build());
		}
	}
}
