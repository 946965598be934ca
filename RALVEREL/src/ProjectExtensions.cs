/*
 * Extension helpers that turn login, socket and HTTP enums into logging types and send RumLogData
 * to the RumLogService singleton at a chosen level. They also decide whether a network message
 * should be logged. Any enum value without a mapping becomes the None member of the target type.
 */
using RALVEREL;
using RALVEREL.Rum;
using tortenia;
using UnityEngine;

public static class          ProjectExtensions
{
	/// <summary>
	/// An unknown environment returns the literal "INVALID" instead of throwing.
	/// </summary>
	public static string GetSiteName(this ServerEnvironment type) => AppEnvironment.SiteNames.TryGetValue(type, out var name) ? name : "INVALID";
	/// <summary>
	/// Logs when the high id is 90 and the low id is one of the four login or logout messages, or
	/// always when the log server domain is active. Example: a high id of 91 with a login id is
	/// logged only on the log server.
	/// </summary>
	public static bool ShouldLog(ushort msgHigh, ushort msgLow) => msgHigh == 90 && ((MessageId)msgLow) is MessageId.CONN_Login_V2_REQ or MessageId.CONN_Login_Complete_INFO or MessageId.CONN_Logout_REQ or MessageId.CONN_Logout_RES || NetworkHub.Domains.IsLogServer;
	
	
	#region Rum.LogTrigger extend
	
	
	public static LoginSupport.LoginMode ToRumLogTrigger(this LoginKind type)
	{
		return type switch
		{
			LoginKind.login => LoginSupport.LoginMode.Login,
			LoginKind.relogin => LoginSupport.LoginMode.ReLogin,
			LoginKind.auto_login => LoginSupport.LoginMode.AutoLogin,
			_ => LoginSupport.LoginMode.None
		};
	}

	public static NetworkDefinitions.NetworkEvent ToRequestType(this SocketCommand type)
	{
		return type switch
		{
			SocketCommand.Connect => NetworkDefinitions.NetworkEvent.Connect,
			SocketCommand.Ping => NetworkDefinitions.NetworkEvent.Ping,
			_ => NetworkDefinitions.NetworkEvent.None
		};
	}

	/// <summary>
	/// Sends at error level; SendRumLogNow below uses info level and SendRumLogBatch uses warning
	/// level.
	/// </summary>
	public static void SendRumLog(this RumLogData data, bool isForce = false) => Singleton2<RumLogService>.Instance.LogError(data, isForce);
	public static void SendRumLogNow(this RumLogData data, bool isForce =false) => Singleton2<RumLogService>.Instance.LogInfo(data, isForce);

	/// <summary>
	/// Unless _D_TEST_WRITE_LOG is defined, calls to this method are removed at compile time, along
	/// with the evaluation of their arguments.
	/// </summary>
	[System.Diagnostics.Conditional("_D_TEST_WRITE_LOG")]
	public static void SendRumLogDebug(this RumLogData data, bool isForce = false) => Singleton2<RumLogService>.Instance.LogDebug(data, isForce);

	public static void SendRumLogBatch(this RumLogData data, bool isForce = false) => Singleton2<RumLogService>.Instance.LogWarning(data, isForce);
	#endregion
	
	#region Rum.LogStatus extend

	public static FeatureGroups.RequestMethod ToHttpMethod(this HttpMethod2 type)
	{
		return type switch
		{
			HttpMethod2.Post => FeatureGroups.RequestMethod.Post,
			_ => FeatureGroups.RequestMethod.None
		};
	}
	#endregion
	
	/// <summary>
	/// Reads the high and low ids from the encoder and applies the same rule as the overload above.
	/// </summary>
	public static bool ShouldLog(pk_encoder encoder) => ShouldLog(encoder.high, encoder.low);

}
