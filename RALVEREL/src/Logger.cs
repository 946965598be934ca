/*
 * Static logging helpers. Each formats a message, prefixes a time and a class name, and sends it
 * to a remote RUM log through ProjectExtensions, writes it to LogWriter, or both. Exceptions
 * thrown while building or sending the log are caught and printed to the console, so logging does
 * not propagate them. Return values differ: LogWarning and LogBuffered return true, and the other
 * bool methods return false.
 */
using System;
using System.Text;
using System.Diagnostics;

public class Logger
{
	static public int LogLevel {
		get { return _LogLevel; }
		set { _LogLevel = value; }
	}
	static private int _LogLevel;
	/// <summary>
	/// LogLine appends this after each line.
	/// </summary>
	private const string CarriageReturnNewLine = "\r\n";
	private const string TimeFormat = "HH:mm:ss.fff";
	/// <summary>
	/// Produces lines such as "[HH:mm:ss.fff] ClassName message"; the other formats add a Warn, Err
	/// or Exception tag before the message.
	/// </summary>
	private const string LogFormat = "[{0}] {1} {2}";
	private const string WarnFormat = "[{0}] {1} <Warn>{2}";
	private const string ErrorFormat = "[{0}] {1} <Err>{2}";
	private const string ExceptionFormat = "[{0}] {1} <Exception>{2}";

	public static bool LogWarning(string sClassName, string format, params object[] args)
	{
		string msg;
		// An explicit null args leaves format untouched, so braces in it are not parsed. An empty
		// params array still goes through String.Format, and that call is outside the try, so a
		// malformed format throws to the caller.
		if (args != null)
			msg = string.Format (format, args);
		else
			msg = format;
		
		try
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("vm", System.DateTime.Now.ToString("v"), sClassName,msg);

			RALVEREL.Rum.RumLogData rumLogData = RALVEREL.Rum.RumLogData.CreateEctLog(Diagnostics2.LogLevel.Warning, Diagnostics2.ReservedKind.None, StepStatus.None);
			ProjectExtensions.SendRumLog(rumLogData.AddText("product is null.",sb.ToString()).AddStackTrace(), true);
			
			LogWriter.WriteLog(sb.ToString());
		}
		catch(System.Exception e)
		{
			System.Console.WriteLine (e);
		}
		// Returns true; the error, exception and recorded-warning methods return false.
		return true;
	}
    /// <summary>
    /// The body is empty, but callers still evaluate their arguments.
    /// </summary>
    public static void LogDebugNoOp(string sClassName, string format, params object[] args)
    {
    }
    /// <summary>
    /// Calls are removed at compile time unless _D_TEST_WRITE_LOG is defined; the body is empty
    /// either way.
    /// </summary>
    [Conditional("_D_TEST_WRITE_LOG")]
    public static void WriteTestLog(string sClassName, string format, params object[] args)
    {
    }
    public static bool LogException(string sClassName, System.Exception ex)
	{
		try
		{
			StringBuilder sb = new StringBuilder();
			// The exception is formatted through its ToString, so the message and stack trace go
			// into the line.
			sb.AppendFormat(ExceptionFormat, System.DateTime.Now.ToString(TimeFormat), sClassName, ex);

			RALVEREL.Rum.RumLogData rumLogData = RALVEREL.Rum.RumLogData.CreateEctLog(Diagnostics2.LogLevel.Exception, Diagnostics2.ReservedKind.None, StepStatus.Exception);
			// Attaches the exception details to the remote record along with the formatted line.
			ProjectExtensions.SendRumLog(rumLogData.AddText("Message", sb.ToString()).AddExceptionDetail(ex), false);

			LogWriter.WriteLog(sb.ToString());
		}
		catch(System.Exception e)
        {
			System.Console.WriteLine (e);
		}
			return false;
	}
	public static bool LogError(string sClassName, string format, params object[] args)
	{
		string msg;
		if (args != null)
			msg = String.Format (format, args);
		else
			msg = format;
		
		try
		{
			StringBuilder sb = new StringBuilder();
			// Tagged with Err and sent with a stack trace at Error level, then written locally.
			sb.AppendFormat(ErrorFormat, System.DateTime.Now.ToString(TimeFormat), sClassName,msg);

			RALVEREL.Rum.RumLogData rumLogData = RALVEREL.Rum.RumLogData.CreateEctLog(Diagnostics2.LogLevel.Error, Diagnostics2.ReservedKind.None, StepStatus.None);
			ProjectExtensions.SendRumLog(rumLogData.AddText("Message", sb.ToString()).AddStackTrace(), false);
			
			LogWriter.WriteLog(sb.ToString());
		}
		catch(System.Exception e)
		{
			System.Console.WriteLine (e);
		}
		return false;
	}

	/// <summary>
	/// Sends a warning through the batch sender with a stack trace, and does not write to
	/// LogWriter.
	/// </summary>
	public static bool LogWarningRecorded(string sClassName, string format, params object[] args)
	{
		string msg;
		if (args != null)
			msg = String.Format (format, args);
		else
			msg = format;
		
		try
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat(WarnFormat, System.DateTime.Now.ToString(TimeFormat), sClassName,msg);

			RALVEREL.Rum.RumLogData rumLogData = RALVEREL.Rum.RumLogData.CreateEctLog(Diagnostics2.LogLevel.Warning, Diagnostics2.ReservedKind.None, StepStatus.None);
			ProjectExtensions.SendRumLogBatch(rumLogData.AddText("Message", sb.ToString()).AddStackTrace(), false);
			
		}
		catch(System.Exception e)
		{
			System.Console.WriteLine (e);
		}
		return false;
	}
	public static bool LogBuffered(string sClassName, string format, object[] args)
	{
		string msg = args != null ? string.Format (format, args) : format;

		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.AppendFormat("flag_img", System.DateTime.Now.ToString(""), sClassName,msg).Append("msg_waiting_max_tables");
		LogWriter.WriteLog(sb.ToString());
		return true;
	}
	/// <summary>
	/// Writes only to LogWriter; nothing is sent remotely.
	/// </summary>
	public static bool LogLine(string sClassName, string format, params object[] args)
	{
		string msg = args != null ? string.Format (format, args) : format;

		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.AppendFormat(LogFormat, System.DateTime.Now.ToString(TimeFormat), sClassName,msg).Append(CarriageReturnNewLine);
		LogWriter.WriteLog(sb.ToString());
		return false;
	}

	/// <summary>
	/// An analytics step (category and action), sent to the remote log as a GA record.
	/// </summary>
	public static void SendGA(string category, string action)
	{
		// Sends immediately as an in-app event flagged GA, with category as the text label and
		// action as its value.
		ProjectExtensions.SendRumLogNow(RALVEREL.Rum.RumLogData.CreateInAppEventLog(FeatureGroups.FeatureFlag.GA, FeatureGroups.RequestMethod.None, StepStatus.Info).AddText(category, action), false);
	}
}
