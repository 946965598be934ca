/*
 * Keeps the in-game log reporter's view mode and its display toggles, and persists them to
 * PlayerPrefs under keys prefixed with "Reporter_". LoadReporterFlags reads the toggles and
 * SaveReporterFlags writes them back and flushes. The view mode is read lazily and stored on every
 * assignment.
 */
using RALVEREL;
using UnityEngine;

public class ReporterSettings
{
	//current showing type
	private DebugMode _currentViewType;

	/// <summary>
	/// A value of None means not loaded yet, so the getter reads the stored mode and falls back to
	/// Logs. The setter writes the key but does not call PlayerPrefs.Save.
	/// </summary>
	public DebugMode CurrentViewType { get { if (_currentViewType == DebugMode.None) _currentViewType = (DebugMode)PlayerPrefs.GetInt("Reporter_currentView", (int)DebugMode.Logs); return _currentViewType; } set { PlayerPrefs.SetInt("Reporter_currentView", (int)value); _currentViewType = value; } }
	public bool showTime;
	public bool showScene;
	public bool showMemory;
	public bool showFps;
	public bool showChart;
	public bool showLog = true;
	public bool showWarning = true;
	public bool showError = true;

	public void LoadReporterFlags()
	{
		// Booleans are stored as 1 or 0. A missing key reads as 0, so these five toggles default
		// to off.
		showTime = (PlayerPrefs.GetInt("Reporter_showTime") == 1);
		showScene = (PlayerPrefs.GetInt("Reporter_showScene") == 1);
		showMemory = (PlayerPrefs.GetInt("Reporter_showMemory") == 1);
		showFps = (PlayerPrefs.GetInt("Reporter_showFps") == 1);
		showChart = (PlayerPrefs.GetInt("Reporter_showChart") == 1);
		// These three pass 1 as the fallback, so log, warning and error display default to on when
		// nothing is stored.
		showLog = (PlayerPrefs.GetInt("Reporter_showLog", 1) == 1);
		showWarning = (PlayerPrefs.GetInt("Reporter_showWarning", 1) == 1);
		showError = (PlayerPrefs.GetInt("Reporter_showError", 1) == 1);
	}

	public void SaveReporterFlags()
	{
		PlayerPrefs.SetInt("Reporter_showTime", showTime ? 1 : 0);
		PlayerPrefs.SetInt("Reporter_showScene", showScene ? 1 : 0);
		PlayerPrefs.SetInt("Reporter_showMemory", showMemory ? 1 : 0);
		PlayerPrefs.SetInt("Reporter_showFps", showFps ? 1 : 0);
		PlayerPrefs.SetInt("Reporter_showChart", showChart ? 1 : 0);
		PlayerPrefs.SetInt("Reporter_showLog", showLog ? 1 : 0);
		PlayerPrefs.SetInt("Reporter_showWarning", showWarning ? 1 : 0);
		PlayerPrefs.SetInt("Reporter_showError", showError ? 1 : 0);
		// Flushes the pending writes to disk instead of waiting for the application to quit.
		PlayerPrefs.Save();
	}
}
