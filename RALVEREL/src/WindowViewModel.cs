/*
 * Base view model for a native window. The constructor builds a NativeWindowController whose exit
 * callback is RequestExit, and binds each command to a private handler or an abstract hook that
 * subclasses implement. Open stores the arguments, initializes the controller with the
 * packet-queue, menu-close, focus and frame-size callbacks, disposes the subscribers, subscribes
 * to area changes and shows the window. Disposal releases the controller and the screen
 * subscriber.
 */
using System;
using RALVEREL;
using tortenia;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;
using UnityEngine.Events;
using Debug = UnityEngine.Debug;

public abstract class WindowViewModel : SocketViewModel
{
	public ArgumentPayload Arguments;

	protected readonly WindowPacketSender _pkTransfer = new WindowPacketSender();

	protected readonly NativeWindowController _window;

	/// <summary>
	/// Lets RequestExit run its shutdown and scene load at most once, however many times the
	/// controller or a caller asks to exit.
	/// </summary>
	protected bool _exit;

	private readonly MessageSubscriber _screenSubscriber;

	public RALVEREL.ObsProperty<string> Title = new RALVEREL.ObsProperty<string>();

	public readonly RALVEREL.ObsProperty<bool> Focused = new RALVEREL.ObsProperty<bool>(true);

	public readonly RALVEREL.ObsProperty<bool> Maximized = new RALVEREL.ObsProperty<bool>(false);

	/// <summary>
	/// The frame size the controller reads through GetFrameSize. It starts at 95 and is replaced
	/// each time FrameSizeChangedCommand executes.
	/// </summary>
	private float _frameSize = 95f;

	public readonly SimpleCommand MinimizeCommand;

	public readonly SimpleCommand MaximizeCommand;

	public readonly SimpleCommand MenuCloseCommand;

	public readonly SimpleCommand ToLobbyCommand;

	public readonly SimpleCommand LayoutCascadeCommand;

	public readonly SimpleCommand LayoutTileCommand;

	public readonly SimpleCommand<float> FrameSizeChangedCommand;

	protected abstract void OnPacketReceived(long targetId);

	protected abstract void OnLayoutTile();

	protected abstract void OnLayoutCascade();

	public abstract void OnOpen();

	protected abstract void OnMenuClose();

	private void OnFrameSizeChanged(float frameSize)
	{
		_frameSize = frameSize;
	}

	protected override void OnDisposed()
	{
		base.OnDisposed();
		_window.Dispose();
		_screenSubscriber.Dispose();
	}

	private void OnFocusChanged(bool focused)
	{
		Focused.Value = focused;
		// Sound follows focus: losing focus passes false to SetAllSound, and regaining it passes
		// true.
		Singleton2<OptionsManager>.Instance.Sound.SetAllSound(focused);
	}

	protected virtual void OnToLobby()
	{
	}

	private void ToggleMaximize()
	{
		_window.SetMaximized(!_window.IsMaximized());
	}

	public void RequestExit()
	{
		if (!_exit)
		{
			_exit = true;
			AppEnvironment.Shutdown();
			SceneRouter.LoadScene(AppScene.Empty);
		}
	}

	public void OpenMenu()
	{
		_window.ActivateWindow(ItemFactory.GetNativeHandle(ContextProvider.GetOwnProcessId()));
	}

	public override void ReleaseResources()
	{
	}

	public void ShowWindow()
	{
		_window.NotifyActivated();
		LayoutManager.SetArea(LayoutManager.Area);
	}

	private void ExecuteMenuClose()
	{
		OnMenuClose();
	}

	private void OnScreenChanged(ViewArgsHolder.AreaChangedArgs args)
	{
		// Any layout area change rereads the maximized state from the controller, so Maximized
		// also tracks changes not made through MaximizeCommand.
		RefreshMaximized();
	}

	private void RefreshMaximized()
	{
		Maximized.Value = _window.IsMaximized();
	}

	private void MinimizeWindow()
	{
		_window.Minimize();
	}

	private float GetFrameSize()
	{
		return _frameSize;
	}

	protected virtual void SubscribeScreenEvents()
	{
		_screenSubscriber.Subscribe<ViewArgsHolder.AreaChangedArgs>(OnScreenChanged);
	}

	public virtual bool Open(ArgumentPayload arguments)
	{
		try
		{
			Arguments = arguments;
			_pkTransfer.SetSelfHandle(_window.hMainWindow.Handle);
			_window.Initialize(arguments, NetworkHub.EnqueueReceivedPacket, OnMenuClose, OnFocusChanged, GetFrameSize);
			RefreshMaximized();
			// The screen and socket subscribers are disposed before SubscribeScreenEvents runs,
			// which subclasses can override to add their own subscriptions.
			_screenSubscriber.Dispose();
			_socketSubscriber.Dispose();
			SubscribeScreenEvents();
			ShowWindow();
			return true;
		}
		catch
		{
			return false;
		}
	}

	public virtual bool SendPacket(long targetId, ushort packetType, ushort packetId, PacketObject packet)
	{
		return _pkTransfer.SendPacket(targetId, packet, packetType, packetId, 0, false, default(_e_packet_type));
	}

	public WindowViewModel(IMessenger messenger, IServiceContainer container)
		: base(messenger, container)
	{
		_window = new NativeWindowController(RequestExit);
		_screenSubscriber = new MessageSubscriber(LayoutManager.Messenger);
		MinimizeCommand = new SimpleCommand(MinimizeWindow);
		MaximizeCommand = new SimpleCommand(ToggleMaximize);
		MenuCloseCommand = new SimpleCommand(ExecuteMenuClose);
		ToLobbyCommand = new SimpleCommand(OnToLobby);
		LayoutCascadeCommand = new SimpleCommand(OnLayoutCascade);
		LayoutTileCommand = new SimpleCommand(OnLayoutTile);
		FrameSizeChangedCommand = new SimpleCommand<float>(OnFrameSizeChanged);
	}
}
