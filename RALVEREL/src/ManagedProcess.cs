/*
 * Wraps an OS process found either by a numeric id or by an id read from the registry under a
 * given name, and keeps it only if the process name matches the expected one. Construction never
 * throws: lookup errors are logged as warnings and leave the wrapper empty. The static Try methods
 * return true only when a process was kept. When the wrapper is empty, Id returns -1 and IsRunning
 * returns false.
 */
using System;
using System.Diagnostics;

public class ManagedProcess
{
	private readonly Process _internal;

	public int Id
	{
		get
		{
			if (_internal != null)
			{
				return _internal.Id;
			}
			return -1;
		}
	}

	public bool IsRunning
	{
		get
		{
			if (_internal != null)
			{
				return !_internal.HasExited;
			}
			return false;
		}
	}

	public bool IsNull => _internal == null;

	private ManagedProcess(int id, string processName)
	{
		try
		{
			Process process = Process.GetProcessById(id);
			// string.Equals is ordinal and case-sensitive, so a name that differs only in case is
			// rejected and the wrapper stays empty.
			if (string.Equals(process.ProcessName, processName))
			{
				_internal = process;
			}
		}
		catch (Exception exception)
		{
			UnityEngine.Debug.LogWarning(exception);
		}
	}

	private ManagedProcess(string variableName, string processName)
	{
		try
		{
			if (string.IsNullOrWhiteSpace(variableName))
			{
				// The exception is caught below, so a blank name ends as an empty wrapper plus a
				// logged warning.
				throw new ArgumentException();
			}
			string s = RegistryStorage.LoadRegistryValue(variableName);
			// A missing, blank or non-numeric registry value is skipped without any warning.
			if (!string.IsNullOrWhiteSpace(s) && int.TryParse(s, out var result))
			{
				Process process = Process.GetProcessById(result);
				if (string.Equals(process.ProcessName, processName))
				{
					_internal = process;
				}
			}
		}
		catch (Exception exception)
		{
			UnityEngine.Debug.LogWarning(exception);
		}
	}

	public bool GetIsNull()
	{
		return _internal == null;
	}

	public bool GetIsRunning()
	{
		return _internal != null && !_internal.HasExited;
	}

	public static bool TryGetClientProcess(out ManagedProcess result)
	{
		return TryCreate("CLIENT_PROC_ID", "AlraNo", out result);
	}

	public static bool TryGetLauncherProcessByEnv(out ManagedProcess result)
	{
		return TryCreate("LAUNCHER_PROC_ID", "launcher", out result);
	}

	public static bool TryGetJavaProcess(int id, out ManagedProcess result)
	{
		return TryCreateProcess(id, ".jar", out result);
	}

	private static bool TryCreate(string variableName, string processName, out ManagedProcess result)
	{
		result = new ManagedProcess(variableName, processName);
		return !result.IsNull;
	}

	public static bool TryGetLauncherProcessById(int id, out ManagedProcess result)
	{
		return TryCreate(id, "launcher", out result);
	}

	private static bool TryCreate(int id, string processName, out ManagedProcess result)
	{
		result = new ManagedProcess(id, processName);
		return !result.IsNull;
	}

	public static bool TryGetMultiDayResult(out ManagedProcess result)
	{
		return TryCreate(".vdx", "msg_multi_day_mtt_result", out result);
	}

	private static bool TryCreateProcess(int id, string processName, out ManagedProcess result)
	{
		result = new ManagedProcess(id, processName);
		return !result.GetIsNull();
	}
}
