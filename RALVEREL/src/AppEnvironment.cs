/*
 * Holds process-wide client state as static members: device and hardware description strings, site
 * selection, server address, process identity read at startup, and lifecycle flags.
 * LoadProcessInfo fills GcKey, GcIndex, SvIndex, MultiProcessType and DetailedProcessType from a
 * ProcessReader result. The process-kind checks and notifications depend on LoadProcessInfo having
 * run first. NotifyAppInitialized, NotifyGameTableEntered and Shutdown set their flags and publish
 * WalletProviders messages on the shared Messenger, choosing which ones to send by process kind.
 * Platform queries are fixed: the Windows and standalone checks return true and the mobile checks
 * return false, so the derived values resolve to Windows and PC.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;
using SystemInfo = UnityEngine.Device.SystemInfo;

public static class AppEnvironment
{
	public const long InvalidGcKey = -1L;

	public const int InvalidGCIndex = -1;

	public const int InvalidSvIndex = -1;

	/// <summary>
	/// Cancelled once by Shutdown and never replaced, so IsCancellationRequested stays true for the
	/// rest of the process.
	/// </summary>
	private static CancellationTokenSource _cancellation = new CancellationTokenSource();

	/// <summary>
	/// Shared message bus; the lifecycle methods below publish WalletProviders messages on it for
	/// any subscribers.
	/// </summary>
	public static readonly Loxodon.Framework.Messaging.Messenger Messenger = new Loxodon.Framework.Messaging.Messenger();

	public const PlayMode ProcessType = PlayMode.Multi;

	/// <summary>
	/// Set by LoadProcessInfo from the shape of the process read result; see the classification
	/// there.
	/// </summary>
	public static PlatformType DetailedProcessType;

	/// <summary>
	/// Cache for DeviceCID; it stays blank, and is retried on each read, while the platform
	/// identifier is blank.
	/// </summary>
	private static string _deviceCID;

	public static readonly NetworkAddress ServerAddress = new NetworkAddress();

	private static string _deviceSCID;

	// A site's name is its environment's name, as the site keys in SnsAuthHandler are.
	public static Dictionary<ServerEnvironment, string> SiteNames = Enum.GetValues(typeof(ServerEnvironment)).Cast<ServerEnvironment>().Distinct().ToDictionary(site => site, site => site.ToString());

	/// <summary>
	/// Joins model, name and type with slashes; any exception while reading them yields an empty
	/// string instead.
	/// </summary>
	public static string DeviceModel
	{
		get
		{
			try
			{
				return string.Format("{0}/{1}/{2}", SystemInfo.deviceModel, SystemInfo.deviceName, SystemInfo.deviceType);
			}
			catch
			{
				return string.Empty;
			}
		}
	}

	public static bool IsWindowsPlatform()
	{
		return true;
	}

	public static bool IsStandaloneBuild()
	{
		return true;
	}

	/// <summary>
	/// Shutdown runs first, so its message and cancellation happen before the network bridge
	/// closes. A failure from Close is logged, not rethrown.
	/// </summary>
	public static void ShutdownSafely()
	{
		AppEnvironment.Shutdown();
		try
		{
			NetworkBridge.Close();
		}
		catch (Exception e)
		{
			Debug.LogException(e);
		}
	}

	/// <summary>
	/// OSType is fixed to windows by the platform checks, so this always yields WINDOWS.
	/// </summary>
	public static string ClientOSType
	{
		get {
			return AppEnvironment.OSType switch
			{
				PlatformKind.android => "ANDROID",
				PlatformKind.ios => "IOS",
				_ => "WINDOWS",
			};
		}
	}
	/// <summary>
	/// Records table entry, then publishes SecondWalletProvider only in the game process; the flag
	/// is set even when nothing is published. This depends on LoadProcessInfo having set
	/// MultiProcessType.
	/// </summary>
	public static void NotifyGameTableEntered()
	{
		AppEnvironment.GameTableEntried = true;
		if (!AppEnvironment.IsGameProcess())
		{
			return;
		}
		AppEnvironment.Messenger.Publish<WalletProviders.SecondWalletProvider>(new WalletProviders.SecondWalletProvider());
	}

	public static ClientPlatform Platform
	{
		get
		{
			return ClientPlatform.pc;
		}
	}
	/// <summary>
	/// Always publishes FirstWalletProvider; SecondWalletProvider follows only in the main process,
	/// since IsTestProcess always returns false. The flag is set before publishing, so subscribers
	/// already see AppInitialized as true.
	/// </summary>
	public static void NotifyAppInitialized()
	{
		AppEnvironment.AppInitialized = true;
		AppEnvironment.Messenger.Publish<WalletProviders.FirstWalletProvider>(new WalletProviders.FirstWalletProvider());
		if (!AppEnvironment.IsTestProcess() && !AppEnvironment.IsMainProcess())
		{
			return;
		}
		AppEnvironment.Messenger.Publish<WalletProviders.SecondWalletProvider>(new WalletProviders.SecondWalletProvider());
	}

	public static string Graphics
	{
		get
		{
			try
			{
				return string.Format("{0}/{1}/{2}/{3}", new object[]
				{
					SystemInfo.graphicsDeviceName,
					SystemInfo.graphicsDeviceVendor,
					SystemInfo.graphicsDeviceVersion,
					SystemInfo.graphicsMemorySize
				});
			}
			catch
			{
				return string.Empty;
			}
		}
	}

	/// <summary>
	/// Before LoadProcessInfo runs, MultiProcessType holds the enum's default value.
	/// </summary>
	public static bool IsMainProcess()
	{
		return AppEnvironment.MultiProcessType == SceneKind.Main;
	}
	public static ServerEnvironment CurrentSiteType { get; set; } = ServerEnvironment.Live;

	public static bool IsOfflineMode()
	{
		return false;
	}

	public static int GcIndex { get; set; }

	public static bool IsAndroid()
	{
		return false;
	}

	public static bool IsLiveSite()
	{
		return AppEnvironment.CurrentSiteType == ServerEnvironment.Live;
	}

	public static IProcessHandle ProcessReadResult { get; private set; }
	public static bool IsIos()
	{
		return false;
	}

	public static bool IsStageSite()
	{
		return AppEnvironment.CurrentSiteType == ServerEnvironment.STAGE;
	}

	/// <summary>
	/// Built once per process from a fresh GUID followed by the platform's unique device
	/// identifier, so unlike DeviceCID it differs between runs.
	/// </summary>
	public static string DeviceSCID
	{
		get
		{
			if (string.IsNullOrWhiteSpace(AppEnvironment._deviceSCID))
			{
				AppEnvironment._deviceSCID = Guid.NewGuid().ToString() + UnityEngine.SystemInfo.deviceUniqueIdentifier;
			}
			return AppEnvironment._deviceSCID;
		}
	}

	
	public static string ClientDeviceType
	{
		get
		{
			return !AppEnvironment.IsWindowsPlatform() ? "MOBILE" : "PC";
		}
	}

	/// <summary>
	/// True once Shutdown has run.
	/// </summary>
	public static bool IsCancellationRequested
	{
		get
		{
			return AppEnvironment._cancellation.IsCancellationRequested;
		}
	}

	/// <summary>
	/// Idempotent through Disposed: the second and later calls return at once. ThirdWalletProvider
	/// is published before Disposed is set, so subscribers still read Disposed as false while
	/// handling it.
	/// </summary>
	public static void Shutdown()
	{
		if (AppEnvironment.Disposed)
		{
			return;
		}
		AppEnvironment.Messenger.Publish<WalletProviders.ThirdWalletProvider>(new WalletProviders.ThirdWalletProvider());
		AppEnvironment.Disposed = true;
		if (!AppEnvironment._cancellation.IsCancellationRequested)
		{
			AppEnvironment._cancellation.Cancel();
		}
	}

	public static bool IsCheckLiveSite()
	{
		return AppEnvironment.CurrentSiteType == ServerEnvironment.CheckLive;
	}

	/// <summary>
	/// Checked in the order Android, iOS, Windows. With the fixed checks above, the result is
	/// always windows and none is never returned.
	/// </summary>
	public static PlatformKind OSType
	{
		get {
			if (AppEnvironment.IsAndroid())
			{
				return PlatformKind.android;
			}
			if (AppEnvironment.IsIos())
			{
				return PlatformKind.ios;
			}
			if (AppEnvironment.IsWindowsPlatform())
			{
				return PlatformKind.windows;
			}
			return PlatformKind.none;
		}
	}

	public static long GcKey { get; set; }

	public static SceneKind MultiProcessType { get; private set; }

	public static string Processor
	{
		get
		{
			try
			{
				return string.Format("{0}/{1}/{2}/{3}", new object[]
				{
					SystemInfo.processorType,
					SystemInfo.processorFrequency,
					SystemInfo.processorCount,
					SystemInfo.systemMemorySize
				});
			}
			catch
			{
				return string.Empty;
			}
		}
	}

	public static bool IsMobile()
	{
		return AppEnvironment.IsAndroid() || AppEnvironment.IsIos();
	}

	public static bool IsGameProcess()
	{
		return AppEnvironment.MultiProcessType == SceneKind.Game;
	}
	public static int SvIndex { get; set; }

	public static bool IsTestProcess()
	{
		return false;
	}

	/// <summary>
	/// Because IsOfflineMode returns false, this reduces to IsGameProcess on Windows.
	/// </summary>
	public static bool IsDesktopGameClient()
	{
		if (!AppEnvironment.IsWindowsPlatform())
		{
			return false;
		}
		if (AppEnvironment.IsOfflineMode())
		{
			return true;
		}
		return AppEnvironment.IsGameProcess();
	}

	public static bool IsDevSite()
	{
		return AppEnvironment.CurrentSiteType == ServerEnvironment.DEV;
	}

	/// <summary>
	/// Falls back to the literal noneDeviceId when the platform identifier is blank. The cache
	/// keeps only a non-blank value, so a later read tries again.
	/// </summary>
	public static string DeviceCID
	{
		get
		{
			if (string.IsNullOrWhiteSpace(AppEnvironment._deviceCID))
			{
				AppEnvironment._deviceCID = UnityEngine.SystemInfo.deviceUniqueIdentifier;
			}
			if (!string.IsNullOrWhiteSpace(AppEnvironment._deviceCID))
			{
				return AppEnvironment._deviceCID;
			}
			return "noneDeviceId";
		}
	}

	public static bool Disposed { get; private set; }

	/// <summary>
	/// Must run before the process-kind checks and notifications. DetailedProcessType is picked by
	/// type tests: a result that is not an ArgumentMessage gives Mobile, and one whose Argument is
	/// not a GameProcessLaunchInfo gives WinMain. Launch info without SlotCasinoTableCreateData
	/// gives WinHoldem. Otherwise a GameType of Slot gives WinSlot and any other GameType gives
	/// WinCasino.
	/// </summary>
	public static void LoadProcessInfo()
	{
		AppEnvironment.ProcessReadResult = new ProcessReader().Execute();
		AppEnvironment.GcKey = AppEnvironment.ProcessReadResult.GCKey;
		AppEnvironment.GcIndex = AppEnvironment.ProcessReadResult.GCIndex;
		AppEnvironment.SvIndex = AppEnvironment.ProcessReadResult.SvIndex;
		AppEnvironment.MultiProcessType = AppEnvironment.ProcessReadResult.MultiProcessType;
		ArgumentMessage subProcessReadResult = AppEnvironment.ProcessReadResult as ArgumentMessage;
		if (subProcessReadResult == null)
		{
			AppEnvironment.DetailedProcessType = PlatformType.Mobile;
			return;
		}
		GameProcessLaunchInfo winProcessArgument = subProcessReadResult.Argument as GameProcessLaunchInfo;
		if (winProcessArgument == null)
		{
			AppEnvironment.DetailedProcessType = PlatformType.WinMain;
			return;
		}
		object createTableData = winProcessArgument.CreateTableData;
		RALVEREL.SlotCasinoTableCreateData winRemoteProcessCreateTableData = createTableData as RALVEREL.SlotCasinoTableCreateData;
		if (winRemoteProcessCreateTableData == null)
		{
			AppEnvironment.DetailedProcessType = PlatformType.WinHoldem;
			return;
		}
		if (winRemoteProcessCreateTableData.GameType == SlotCasinoKind.Slot)
		{
			AppEnvironment.DetailedProcessType = PlatformType.WinSlot;
			return;
		}
		AppEnvironment.DetailedProcessType = PlatformType.WinCasino;
	}

	public static bool GameTableEntried { get; private set; }

	public static string OSVersion
	{
		get
		{
			try
			{
				return SystemInfo.operatingSystem;
			}
			catch
			{
				return "noneOsVersion";
			}
		}
	}

	public static bool AppInitialized { get; private set; }

	/// <summary>
	/// Holds the client's IP text and its address family. An unset or blank address reads as a
	/// fixed placeholder, and Loaded stays false.
	/// </summary>
	public class NetworkAddress
	{
		public string Value
		{
			get
			{
				if (!string.IsNullOrWhiteSpace(_internal))
				{
					return _internal;
				}
				return "0.0.0.0";
			}
		}

		public bool Loaded
		{
			get
			{
				return !string.IsNullOrWhiteSpace(_internal);
			}
		}

		/// <summary>
		/// The text is stored even when it does not parse, so Loaded can be true while
		/// AddressFamily is Unknown. IPAddress.Parse throws on null or malformed input, which maps
		/// to Unknown.
		/// </summary>
		public void SetAddressAndFamily(string internalIp)
		{
			_internal = internalIp;
			try
			{
				AddressFamily = System.Net.IPAddress.Parse(_internal).AddressFamily;
			}
			catch
			{
				AddressFamily = System.Net.Sockets.AddressFamily.Unknown;
			}
		}

		public System.Net.Sockets.AddressFamily AddressFamily
		{
			get
			{
				return _ipAddressFamily;
			}
			private set
			{
				_ipAddressFamily = value;
			}
		}

		private string _internal = string.Empty;

		private System.Net.Sockets.AddressFamily _ipAddressFamily = System.Net.Sockets.AddressFamily.Unknown;
	}
}
