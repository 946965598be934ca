/*
 * Keeps every console log entry passed to AddLog, plus a filtered list of the entries currently
 * shown, and tracks per-type counts and an estimate of the memory the entries use. AddLog stores
 * each entry and updates the counters and memory. It appends the entry to the shown list only when
 * its type is enabled in the settings and its condition contains the filter text, and raises
 * OnAdded only then. ApplyFilter rebuilds the shown list from the full list using the current
 * settings and filter, then reports the selected entry's new index through OnSelected. Clear
 * empties both lists and the counters but keeps the string cache.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class ConsoleLogModel : IMemoryMonitor
{
    private ReporterSettings _options;
    private ISampleCollector _addSample;

    public UnityEvent<LogEntry> OnAdded { get; } = new UnityEvent<LogEntry>();
    public UnityEvent<int> OnSelected { get; } = new UnityEvent<int>();

    public ConsoleLogModel(ReporterSettings options, ISampleCollector addSample)
    {
        _options = options;
        _addSample = addSample;
    }

    /// <summary>
    /// Indexes the filtered list, not the full one, so index must be below CurrentLogCount;
    /// GetCurrentLogAt reads the same list.
    /// </summary>
    public LogEntry GetCurrentLog(int index)
    {
        return _currentLogs[index];
    }

    public LogEntry GetCurrentLogAt(int index)
    {
        return _currentLogs[index];
    }

    private List<LogEntry> _logs = new List<LogEntry>();
    private List<LogEntry> _currentLogs = new List<LogEntry>();
    /// <summary>
    /// Maps each distinct message or stack trace to itself, so repeated text reuses the first
    /// stored string instance; nothing here ever removes entries, not even Clear.
    /// </summary>
    private Dictionary<string, string> _cachedString = new Dictionary<string, string>();

    public void AddLog(string message, string stackTrace, LogType type)
    {
        // Stat tracking
        float memoryUsed = 0;
        string messageToUse = "";
        if (_cachedString.ContainsKey(message))
        {
            messageToUse = _cachedString[message];
        }
        else
        {
            messageToUse = message;
            _cachedString.Add(messageToUse, messageToUse);
            // Memory is charged only the first time a string is cached, at two bytes per char plus
            // one pointer: a 10-char message on a 64-bit runtime adds 20 + 8 = 28 bytes, and a
            // repeat of that message adds nothing.
            memoryUsed += ((messageToUse?.Length * 2 ?? 0) + System.IntPtr.Size);
        }


        string stackTraceToUse = "";
        if (_cachedString.ContainsKey(stackTrace))
        {
            stackTraceToUse = _cachedString[stackTrace];
        }
        else
        {
            stackTraceToUse = stackTrace;
            _cachedString.Add(stackTraceToUse, stackTraceToUse);
            memoryUsed += ((stackTraceToUse?.Length * 2 ?? 0) + System.IntPtr.Size);
        }

        bool addedToShown = false;

        _addSample.AddSample(out int stamp);
        // The cast maps by underlying number, so LogLevel3 members must share LogType's values for
        // the type checks below to pick the right settings flag.
        LogEntry message1 = new LogEntry((LogLevel3)type, messageToUse, stackTraceToUse, stamp - 1);
        memoryUsed += message1.EstimateMemoryCost();

        // Bytes are converted to megabytes before adding, so 28 bytes adds about 0.0000267.
        MemoryUsage += memoryUsed / 1024f / 1024f;
        // Anything other than Log or Warning, including Assert and Exception, counts as an error.
        if (type == LogType.Log)
            NumOfLogs++;
        else if (type == LogType.Warning)
            NumOfLogsWarning++;
        else
            NumOfLogsError++;
        _logs.Add(message1);
        bool shouldIgnore = false;
        if (message1.LogType == LogLevel3.Log && !_options.showLog)
        {
            shouldIgnore = true;
        }

        if (message1.LogType == LogLevel3.Warning && !_options.showWarning)
        {
            shouldIgnore = true;
        }

        if (message1.LogType == LogLevel3.Error && !_options.showError)
        {
            shouldIgnore = true;
        }

        // Assert and Exception entries share the showError switch with Error.
        if (message1.LogType == LogLevel3.Assert && !_options.showError)
        {
            shouldIgnore = true;
        }

        if (message1.LogType == LogLevel3.Exception && !_options.showError)
        {
            shouldIgnore = true;
        }

        if (!shouldIgnore)
        {
            // The match is a case-insensitive substring test on Condition; an empty filter admits
            // every entry that passed the type checks.
            if (string.IsNullOrEmpty(FilterText) || message1.Condition.ToLower().Contains(FilterText.ToLower()))
            {
                _currentLogs.Add(message1);
                addedToShown = true;
            }
        }

        if (addedToShown)
            OnAdded?.Invoke(message1);
    }

    public int LogCount => _logs.Count;

    public int CurrentLogCount => _currentLogs.Count;

    private string _numOfLogsString = string.Empty;
    private string _numOfLogsWarningString = string.Empty;
    private string _numOfLogsErrorString = string.Empty;

    private int _numOfLogs;

    /// <summary>
    /// Each counter setter also refreshes a cached string, so the Get...String and Get...Text
    /// methods return text without formatting on every call.
    /// </summary>
    public int NumOfLogs
    {
        get => _numOfLogs;
        private set
        {
            _numOfLogs = value;
            _numOfLogsString = value.ToString();
        }
    }

    private int _numOfLogsWarning;

    public int NumOfLogsWarning
    {
        get => _numOfLogsWarning;
        private set
        {
            _numOfLogsWarning = value;
            _numOfLogsWarningString = value.ToString();
        }
    }

    private int _numOfLogsError;

    public int NumOfLogsError
    {
        get => _numOfLogsError;
        private set
        {
            _numOfLogsError = value;
            _numOfLogsErrorString = value.ToString();
        }
    }

    public string GetNumOfLogsString()
    {
        return _numOfLogsString;
    }

    public string GetNumOfLogsText()
    {
        return _numOfLogsString;
    }

    public string GetNumOfLogsWarningString()
    {
        return _numOfLogsWarningString;
    }

    public string GetNumOfLogsWarningText()
    {
        return _numOfLogsWarningString;
    }

    public string GetNumOfLogsErrorString()
    {
        return _numOfLogsErrorString;
    }

    public int GetNumOfLogsErrorValue()
    {
        return _numOfLogsError;
    }

    public float MemoryUsage { get; private set; }

    /// <summary>
    /// Resets the selection but raises neither event, and leaves the string cache intact, so a
    /// message already seen before Clear adds no string cost to MemoryUsage afterwards.
    /// </summary>
    public void Clear()
    {
        _logs.Clear();
        _currentLogs.Clear();
        NumOfLogs = 0;
        NumOfLogsWarning = 0;
        NumOfLogsError = 0;
        MemoryUsage = 0;
        SelectedLog = null;
    }

    private string filterText = string.Empty;

    public string FilterText
    {
        get => filterText;
        set => filterText = value;
    }

    public string GetFilterTextValue()
    {
        return filterText;
    }

    public void SetFilterTextValue(string value)
    {
        filterText = value;
    }

    private LogEntry _selected;

    public LogEntry SelectedLog
    {
        get => _selected;
        set => _selected = value;
    }

    public void SetSelectedLog(LogEntry value)
    {
        _selected = value;
    }

    public void ApplyFilter()
    {
        bool hasFilter = !string.IsNullOrEmpty(FilterText);
        // The filter is stored lowercased, so FilterText reads back in lower case after this call.
        if (hasFilter)
            FilterText = FilterText.ToLower();
        _currentLogs.Clear();
        for (var i = 0; i < _logs.Count; i++)
        {
            LogEntry log = _logs[i];
            bool shouldIgnore = false;
            if (log.LogType == LogLevel3.Log && !_options.showLog)
            {
                shouldIgnore = true;
            }

            if (log.LogType == LogLevel3.Warning && !_options.showWarning)
            {
                shouldIgnore = true;
            }

            if (log.LogType == LogLevel3.Error && !_options.showError)
            {
                shouldIgnore = true;
            }

            if (log.LogType == LogLevel3.Assert && !_options.showError)
            {
                shouldIgnore = true;
            }

            if (log.LogType == LogLevel3.Exception && !_options.showError)
            {
                shouldIgnore = true;
            }

            if (!shouldIgnore)
            {
                if (hasFilter)
                {
                    if (log.Condition.ToLower().Contains(FilterText))
                    {
                        _currentLogs.Add(log);
                    }
                }
                else
                {
                    _currentLogs.Add(log);
                }
            }
        }

        // If the selected entry survived filtering, its new position is published; if it was
        // filtered out, SelectedLog stays set and no event fires.
        if (SelectedLog != null)
        {
            int index = _currentLogs.IndexOf(SelectedLog);
            if (index != -1)
            {
                OnSelected?.Invoke(index);
            }
        }
    }
}
