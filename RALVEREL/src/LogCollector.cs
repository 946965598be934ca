/*
 * Collects Unity log messages from any thread into a queue that a consumer drains later. The
 * constructor subscribes HandleLog to Application.logMessageReceivedThreaded, each message becomes
 * a LogEntry, and the TryDequeue methods pop one entry at a time. Reset unsubscribes and discards
 * anything still queued.
 */
using System.Collections.Concurrent;
using UnityEngine;

public class LogCollector : Singleton2<LogCollector>
{
    /// <summary>
    /// Every access also takes a lock on this queue, so enqueue, dequeue and the drain in Reset
    /// never interleave.
    /// </summary>
    private readonly ConcurrentQueue<LogEntry> _threadedLogs = new ConcurrentQueue<LogEntry>();

    public LogCollector()
    {
        Application.logMessageReceivedThreaded += HandleLog;
    }

    public override void Reset()
    {
        base.Reset();
        // Unsubscribing before the drain stops this handler from adding new entries while the
        // queue is emptied.
        Application.logMessageReceivedThreaded -= HandleLog;
        lock (_threadedLogs)
        {
            while (_threadedLogs.TryDequeue(out _))
            {
            }
        }
    }

    private void HandleLog(string logString, string stackTrace, LogType type)
    {
        lock (_threadedLogs)
        {
            // The LogType value is cast directly to LogLevel3, so the two enums' numeric values
            // must line up. The last argument is always 0.
            _threadedLogs.Enqueue(new LogEntry((LogLevel3)type, logString, stackTrace,0));
        }
    }

    /// <summary>
    /// Returns false, with log set to default, when the queue is empty. Every other TryDequeue
    /// variant below behaves identically.
    /// </summary>
    public bool TryDequeueLog(out LogEntry log)
    {
        lock (_threadedLogs)
        {
            return _threadedLogs.TryDequeue(out log);
        }
    }

    public bool TryDequeueLogAlt(out LogEntry log)
    {
        lock (_threadedLogs)
        {
            return _threadedLogs.TryDequeue(out log);
        }
    }

    public bool TryDequeueEntry(out LogEntry result)
    {
        lock (_threadedLogs)
        {
            return _threadedLogs.TryDequeue(out result);
        }
    }

    public bool TryDequeueEntryAlt(out LogEntry log)
    {
        lock (_threadedLogs)
        {
            return _threadedLogs.TryDequeue(out log);
        }
    }

    public bool TryDequeueNext(out LogEntry log)
    {
        lock (_threadedLogs)
        {
            return _threadedLogs.TryDequeue(out log);
        }
    }

    public bool TryDequeueMonitored(out LogEntry log)
    {
        lock (_threadedLogs)
        {
            return _threadedLogs.TryDequeue(out log);
        }
    }

    public bool TryDequeueLocked(out LogEntry log)
    {
        lock (_threadedLogs)
        {
            return _threadedLogs.TryDequeue(out log);
        }
    }
}
