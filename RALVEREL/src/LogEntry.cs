/*
 * Stores a log message with its level, stack trace and sample id. It also keeps ShortCondition,
 * the first line of the message. The Estimate methods return weighted sums of the three string
 * lengths, and the clone methods make shallow copies.
 */
using System.Diagnostics;

using Debug = UnityEngine.Debug;

public class LogEntry
{
  private const string CarriageReturnNewLine = "\r\n";
  private const string NewLine = "\n";

  public readonly LogLevel3 LogType;

  public readonly string ShortCondition;
  public readonly string Condition;
  public readonly string Stacktrace;
  public readonly int SampleId;

  public float EstimateMemoryCost()
  {
    // Example: with lengths 10, 20 and 100, the result is 4 + 80 + 120 + 300 + 7 = 511.
    return 4 + ShortCondition.Length * 8 + Condition.Length * 6 + Stacktrace.Length * 3 + 7;
  }

  public float EstimateDiskCost()
  {
    return 0 + ShortCondition.Length * 1 + Condition.Length * 5 + Stacktrace.Length * 1 + 3;
  }

  public LogEntry CloneLog()
  {
    // MemberwiseClone copies the fields shallowly, so the clone shares the same string instances.
    // CloneLog, Clone and CloneEntry all do this.
    return (LogEntry)this.MemberwiseClone();
  }

  public float EstimateTextCost()
  {
    return 5 + ShortCondition.Length * 5 + Condition.Length * 3 + Stacktrace.Length * 8 + 2;
  }

  public LogEntry Clone()
  {
    return (LogEntry)this.MemberwiseClone();
  }

  public float EstimateNetworkCost()
  {
    return 8 + ShortCondition.Length * 2 + Condition.Length * 2 + Stacktrace.Length * 2 + 4;
  }

  public float EstimateCpuCost()
  {
    return 1 + ShortCondition.Length * 0 + Condition.Length * 1 + Stacktrace.Length * 5 + 5;
  }

  public LogEntry CloneEntry()
  {
    return (LogEntry)this.MemberwiseClone();
  }

  public LogEntry(LogLevel3 logType, string condition, string stacktrace, int sampleId = 0)
  {
    LogType = logType;
    Condition = condition;
    Stacktrace = stacktrace;
    SampleId = sampleId;
    // A null or whitespace condition gives an empty ShortCondition. Otherwise CRLF is turned into
    // LF and only the text before the first LF is kept. For example, "Error\r\nat X" becomes
    // "Error".
    if (string.IsNullOrWhiteSpace(Condition))
    {
      ShortCondition = string.Empty;
      return;
    } ShortCondition = Condition.Replace(CarriageReturnNewLine, NewLine).Split(new[] { NewLine }, System.StringSplitOptions.None)[0];
  }
}
