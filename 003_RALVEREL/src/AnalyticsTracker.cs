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
	/// Empty on non-mobile builds and on mobile platforms other than Android and iOS.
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
		// Only the first call per tracker instance sends an open event; later calls return here.
		if (_isOpen)
		{
			return;
		}
		_isOpen = true;
		ICouponItem link;
		// The utm link is consumed only when it is a DLinkUTM, so any other link kind stays for
		// other readers.
		if (Singleton2<OptionsManager>.Instance.DLink.oropipnrwpm("utm", out link))
		{
			RALVEREL.DLinkUTM dLinkUTM = link as RALVEREL.DLinkUTM;
			if (dLinkUTM != null)
			{
				// Only iOS takes the referrer from the link value, unescaped; elsewhere it stays
				// empty unless set before.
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
		// A stored count of zero means first launch, which sends a different event from later
		// opens.
		int num = PrefsStore.GetInt("open_count", 0);
		if (num == 0)
		{
			_segmentBridge.HandlePayload(AnalyticsEvents.koqhurvrhnn.imsmlqjmppt().hpshqproqhp(_advertisingId).uqnquopowpq(_trackingEnabled.ToString())
				.mouprrjphhr(_referrer)
				.vjsslismhlo(_utmAddon)
				.opultimrvui());
		}
		else
		{
			_segmentBridge.HandlePayload(AnalyticsEvents.koqhurvrhnn.opiliutwihq().hpshqproqhp(_advertisingId).uqnquopowpq(_trackingEnabled.ToString())
				.mouprrjphhr(_referrer)
				.vjsslismhlo(_utmAddon)
				.opultimrvui());
		}
		// Incremented after sending, so the first-launch event goes out at most once per stored
		// count.
		PrefsStore.SetInt("open_count", num + 1);
	}

	protected override void OnDisposed()
	{
		// Drops the login subscription made in OnInitialize.
		_loginSubscriber.Dispose();
	}

	public void OnLoginMessage(LoginMessageTypes.LoginResponseMessage message)
	{
		// Sends only while the Login scene is current, so login responses arriving in other scenes
		// are not tracked.
		if (SceneRouter.IsCurrentScene(AppScene.Login) && !AppEnvironment.IsOfflineMode() && AppEnvironment.IsMobile())
		{
			_segmentBridge.HandlePayload(AnalyticsEvents.koqhurvrhnn.nwjokrmukpj().uivvkmmjwpr(Singleton2<LoginManager>.Instance.Account.ToString())
				.murqkjvqpvw(Singleton2<UserAccount>.Instance.GetUserNo().ToString())
				.spuowsnwoit(Singleton2<UserAccount>.Instance.GetEmail())
				.opultimrvui());
		}
	}

	public void TrackPageEvent(string eventName)
	{
		if (!AppEnvironment.IsOfflineMode() && AppEnvironment.IsMobile())
		{
			_segmentBridge.HandlePayload(AnalyticsEvents.koqhurvrhnn.ktprqrouwnw().pvtiomtompv(eventName).kqlutkhqhhk());
		}
	}

	/// <summary>
	/// Not subscribed in OnInitialize; it runs only if another caller wires it up, and then only in
	/// the Intro scene.
	/// </summary>
	public void OnIntroMessage(LoginMessageTypes.LoginResponseMessage message)
	{
		if (SceneRouter.IsCurrentScene(AppScene.Intro) && !AppEnvironment.IsOfflineMode() && AppEnvironment.IsMobile())
		{
			_segmentBridge.HandlePayload(AnalyticsEvents.koqhurvrhnn.rrkihnoswsl().uivvkmmjwpr(Singleton2<LoginManager>.Instance.Account.ToString())
				.rjlmvowskro(Singleton2<UserAccount>.Instance.GetUserNo().ToString())
				.pvtiomtompv(Singleton2<UserAccount>.Instance.GetEmail())
				.oqommrtqjpp());
		}
	}

	public void TrackScreenEvent(string eventName)
	{
		if (!AppEnvironment.IsOfflineMode() && AppEnvironment.IsMobile())
		{
			_segmentBridge.HandlePayload(AnalyticsEvents.koqhurvrhnn.ktprqrouwnw().pvtiomtompv(eventName).kqlutkhqhhk());
		}
	}

	public void TrackSimpleEvent(string eventName)
	{
		if (!AppEnvironment.IsOfflineMode() && AppEnvironment.IsMobile())
		{
			_segmentBridge.HandlePayload(AnalyticsEvents.koqhurvrhnn.rwwookstjhn().pvtiomtompv(eventName).opultimrvui());
		}
	}

	protected override void OnInitialize(Loxodon.Framework.Services.IServiceContainer container)
	{
		base.OnInitialize(container);
		// The bridge has to exist before the write key is handed to it; every tracking method uses
		// this bridge.
		_segmentBridge = new TextEventHandler();
		_segmentBridge.HandleMessage(WriteKey);
		_loginSubscriber = new MessageSubscriber(Singleton2<LoginManager>.Instance.Messenger);
		_loginSubscriber.Subscribe<LoginMessageTypes.LoginResponseMessage>(OnLoginMessage);
	}

	public void TrackEventWithLabel(string label)
	{
		if (!AppEnvironment.IsOfflineMode() && AppEnvironment.IsMobile())
		{
			_segmentBridge.HandlePayload(AnalyticsEvents.koqhurvrhnn.rwwookstjhn().spuowsnwoit(label).opultimrvui());
		}
	}
}
