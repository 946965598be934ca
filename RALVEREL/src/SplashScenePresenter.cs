/// <summary>
/// Exposes observable state, sprite and dim values for a splash view to bind to. The constructor
/// sets the starting state by process type and subscribes to app messages that hide or dispose it,
/// and to scene router open and close events. A route opening raises the dim and a close clears it,
/// and the close may then move the state depending on the target scene. Image loads do nothing in
/// the game process.
/// </summary>
public class SplashScenePresenter : PanelViewModel
{
	public readonly ModelHost Model;

	public readonly RALVEREL.ObsProperty<bool> DisplayInvisibleDim = new RALVEREL.ObsProperty<bool>();

	public readonly RALVEREL.ObsProperty<ViewState> State = new RALVEREL.ObsProperty<ViewState>(ViewState.None);

	public readonly RALVEREL.ObsProperty<bool> ImageLoaded = new RALVEREL.ObsProperty<bool>();

	public readonly RALVEREL.ObsProperty<UnityEngine.Sprite> Sprite = new RALVEREL.ObsProperty<UnityEngine.Sprite>();

	private readonly MessageSubscriber _sceneSubscriber;

	public SplashScenePresenter(Loxodon.Framework.Services.IServiceContainer container, long viewId = -1L)
		: base(container, viewId)
	{
		Model = container.Resolve<ModelScreen>().Model;
		_appSubscriber = new MessageSubscriber(AppEnvironment.Messenger).Subscribe<WalletProviders.SecondWalletProvider>(OnHideRequested).Subscribe<WalletProviders.ThirdWalletProvider>(OnDisposeRequested);
		_sceneSubscriber = new MessageSubscriber(SceneRouter.Messenger).Subscribe<RouteArgs.RouteOpenArgs>(OnRouteOpen).Subscribe<RouteArgs.RouteCloseArgs>(OnRouteClose);
		// Only the game process starts at Loading; the main process and any other process fall
		// back to Splash.
		if (AppEnvironment.IsMainProcess())
		{
			State.Value = ViewState.Splash;
		}
		else if (AppEnvironment.IsGameProcess())
		{
			State.Value = ViewState.Loading;
		}
		else
		{
			State.Value = ViewState.Splash;
		}
	}

	public void LoadSplashImage()
	{
		if (!AppEnvironment.IsGameProcess())
		{
			// The sprite is set before ImageLoaded, so anything reacting to the flag already sees
			// the image.
			Sprite.Value = Singleton2<AssetBundleManager>.Instance.LoadSprite("splash", "BG_Intro_splash");
			ImageLoaded.Value = true;
		}
	}

	public void LoadAdmissionImage()
	{
		if (!AppEnvironment.IsGameProcess())
		{
			Sprite.Value = Singleton2<AssetBundleManager>.Instance.LoadTourInfoSprite("info_admission_restrictions", "ticketga");
			ImageLoaded.Value = true;
		}
	}

	private void OnHideRequested(WalletProviders.SecondWalletProvider message)
	{
		if (AppEnvironment.IsGameProcess())
		{
			State.Value = ViewState.Invisible;
		}
	}

	private void OnDisposeRequested(WalletProviders.ThirdWalletProvider message)
	{
		Dispose(disposing: true);
	}

	protected override void UnsubscribeAll()
	{
		base.UnsubscribeAll();
		// The scene subscription is released here on top of the base cleanup, so router events no
		// longer reach this presenter.
		_sceneSubscriber.Dispose();
	}

	private void OnRouteOpen(RouteArgs.RouteOpenArgs args)
	{
		DisplayInvisibleDim.Value = true;
	}

	private void OnRouteClose(RouteArgs.RouteCloseArgs args)
	{
		DisplayInvisibleDim.Value = false;
		switch (args.Target)
		{
		case AppScene.Start:
			if (SceneRouter.LoginEnteredOnce)
			{
				State.Value = ViewState.Splash;
			}
			break;
		case AppScene.Login:
			if (!AppEnvironment.IsGameProcess())
			{
				State.Value = ViewState.Invisible;
			}
			break;
		}
	}
}
