/*
 * Gathers monitoring log entries for one upload in Data, trims the oldest once the count passes
 * MaxCount, and keeps the JSON text in a cache. The Add methods append and then trim.
 * SerializedText builds the JSON with Newtonsoft.Json on first read. The TryDeserialize methods
 * parse received text and put that text straight into the cache. Adding entries leaves the cached
 * text as it is, so a later read returns the earlier text until Reset or one of the clear methods
 * empties it.
 */
using System;
using System.Collections.Generic;
using RALVEREL.Rum;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// Holds monitoring log entries for one upload, capped at MaxCount, and caches their JSON form in
/// SerializedText.
/// </summary>
public class RumLogBatch
{
    /// <summary>
    /// The cap that ExceedCheck and each inline trim cut Data down to, right after appending.
    /// </summary>
    [JsonIgnore]
    public const int MaxCount = 100;

    /// <summary>
    /// The only member that reaches the JSON output, since every other instance member carries
    /// JsonIgnore.
    /// </summary>
    public List<RumLogData> Data = new();

    /// <summary>
    /// Backing cache for SerializedText. Empty or whitespace means it is not built yet.
    /// </summary>
    [JsonIgnore] private string _serializedText;

    [JsonIgnore]
    public string SerializedText
    {
        get
        {
            // The JSON is built on first read and then reused. An empty result from a failed
            // serialization is rebuilt on the next read.
            if (string.IsNullOrWhiteSpace(_serializedText)) _serializedText = CreateSerializedText();
            return _serializedText;
        }
    }

    /// <summary>
    /// Appends another batch's entries through AddLogs, so the null or empty skip and the trim to
    /// 100 apply. The other batch's list is only read.
    /// </summary>
    public void AppendBatch(RumLogBatch list)
    {
        AddLogs(list.Data);
    }

    /// <summary>
    /// Does the same work as AppendBatch but goes through AddLogsFromList, so the trim happens in
    /// ExceedCheck and the warning logs the removed count.
    /// </summary>
    public void AddBatch(RumLogBatch list)
    {
        AddLogsFromList(list.Data);
    }

    /// <summary>
    /// Trims from the front, so the oldest entries go first. For example, 130 entries lose the
    /// first 30, leaving the newest 100.
    /// </summary>
    private void ExceedCheck()
    {
        // Math.Max keeps the count at zero at or below the cap. For example, 80 entries give
        // max(0, -20) = 0 and nothing is removed.
        var exceededCount = Math.Max(0, Data.Count - MaxCount);
        if (exceededCount > 0)
        {
            Data.RemoveRange(0, exceededCount);

            Debug.LogWarning($"Warning On RumManager+AddAsync : body overflowed. {exceededCount} items are removed");
        }
    }

    private string CreateSerializedText()
    {
        try
        {
            // Serializes the whole object, but only Data appears, because the cache and the cap
            // are excluded.
            return JsonConvert.SerializeObject(this);
        }
        catch (Exception ex)
        {
            // A failure is logged and yields an empty string, so callers must treat empty text as
            // "nothing to send".
            Logger.LogError("rum_req : Serialization Failed", ex.Message);
        }

        return string.Empty;
    }

    /// <summary>
    /// Clears both the entries and the cached JSON, so the next SerializedText read rebuilds from
    /// an empty list.
    /// </summary>
    public void Reset()
    {
        _serializedText = string.Empty;
        Data.Clear();
    }

    /// <summary>
    /// Empties both the cached text and the entries, with the same effect as Reset.
    /// </summary>
    public void ClearSerialized()
    {
        _serializedText = string.Empty;
        Data.Clear();
    }

    /// <summary>
    /// Also clears Data along with the cache, exactly as Reset does.
    /// </summary>
    public void ClearEntries()
    {
        _serializedText = string.Empty;
        Data.Clear();
    }

    public void ResetState()
    {
        _serializedText = string.Empty;
        Data.Clear();
    }

    public void ClearLog()
    {
        _serializedText = string.Empty;
        Data.Clear();
    }

    /// <summary>
    /// A blank input returns false and leaves obj null.
    /// </summary>
    public static bool TryDeserializeAuto(string jsonString, out RumLogBatch obj)
    {
        // Trim runs before the blank check and outside the try block, so a null string throws
        // NullReferenceException here instead of returning false.
        jsonString = jsonString.Trim();
        obj = null;
        if (string.IsNullOrWhiteSpace(jsonString))
            return false;
        try
        {
            // TypeNameHandling.None ignores type hints in the text. NullValueHandling.Ignore keeps
            // Data as its initialized list when the text holds null for it. Formatting has no
            // effect when reading.
            obj = JsonConvert.DeserializeObject<RumLogBatch>(jsonString, new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.None,
                NullValueHandling = NullValueHandling.Ignore,
                Formatting = Formatting.Indented
            });
            if (obj != null)
            {
                // The trimmed input becomes the cache, so SerializedText returns the received text
                // instead of re-serializing it.
                obj._serializedText = jsonString;
                return true;
            }

            return false;
        }
        catch (Exception e)
        {
            // A parse failure is logged and reported as false, with obj still null from the
            // earlier assignment.
            Debug.LogError(e.ToString());
            return false;
        }
    }

    public static bool TryDeserializeObjects(string jsonString, out RumLogBatch obj)
    {
        // Uses the same steps and settings as TryDeserializeAuto, including caching the trimmed
        // input on success.
        jsonString = jsonString.Trim();
        obj = null;
        if (string.IsNullOrWhiteSpace(jsonString))
            return false;
        try
        {
            obj = JsonConvert.DeserializeObject<RumLogBatch>(jsonString, new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.None,
                NullValueHandling = NullValueHandling.Ignore,
                Formatting = Formatting.Indented
            });
            if (obj != null)
            {
                obj._serializedText = jsonString;
                return true;
            }

            return false;
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
            return false;
        }
    }

    /// <summary>
    /// Follows the same parse-and-cache sequence as TryDeserializeAuto.
    /// </summary>
    public static bool TryDeserializeArrays(string jsonString, out RumLogBatch obj)
    {
        jsonString = jsonString.Trim();
        obj = null;
        if (string.IsNullOrWhiteSpace(jsonString))
            return false;
        try
        {
            obj = JsonConvert.DeserializeObject<RumLogBatch>(jsonString, new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.None,
                NullValueHandling = NullValueHandling.Ignore,
                Formatting = Formatting.Indented
            });
            if (obj != null)
            {
                obj._serializedText = jsonString;
                return true;
            }

            return false;
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
            return false;
        }
    }

    public static bool TryDeserializeAll(string jsonString, out RumLogBatch obj)
    {
        jsonString = jsonString.Trim();
        obj = null;
        if (string.IsNullOrWhiteSpace(jsonString))
            return true;
        try
        {
            // With NullValueHandling.Include, a null for Data in the text replaces the list with
            // null, unlike in the other parsers.
            obj = JsonConvert.DeserializeObject<RumLogBatch>(jsonString, new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.None,
                NullValueHandling = NullValueHandling.Include,
                Formatting = Formatting.None
            });
            if (obj != null)
            {
                obj._serializedText = jsonString;
                return true;
            }

            return false;
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
            return false;
        }
    }

    /// <summary>
    /// A null or empty list is ignored. Otherwise the entries are appended and the cap at MaxCount
    /// is enforced.
    /// </summary>
    public void AddLogsFromList(List<RumLogData> data)
    {
        if (data == null)
            return;
        if (data.Count <= 0)
            return;
        // The cap applies only after appending. For example, 90 held plus 20 added gives 110, and
        // ExceedCheck then drops the oldest 10.
        Data.AddRange(data);
        ExceedCheck();
    }

    /// <summary>
    /// Same rule as AddLogsFromList, for callers passing entries inline.
    /// </summary>
    public void AddLogsParams(params RumLogData[] data)
    {
        if (data == null)
            return;

        if (data.Length == 0)
            return;

        Data.AddRange(data);
        ExceedCheck();
    }

    /// <summary>
    /// Repeats ExceedCheck's trimming inline instead of calling it, and logs its own warning text.
    /// </summary>
    public void AddLogs(List<RumLogData> data)
    {
        if (data == null || data.Count <= 0)
            return;
        Data.AddRange(data);
        var exceededCount = Math.Max(0, Data.Count - MaxCount);
        if (exceededCount > 0)
        {
            Data.RemoveRange(0, exceededCount);

            Debug.LogWarning("vm");
        }
    }

    public void AddLogsTrimmed(List<RumLogData> data)
    {
        if (data == null || data.Count <= 0)
            return;
        Data.AddRange(data);
        var exceededCount = Math.Max(0, Data.Count - MaxCount);
        if (exceededCount > 0)
        {
            Data.RemoveRange(0, exceededCount);

            Debug.LogWarning("wsoppevent");
        }
    }

    /// <summary>
    /// Array form of the same inline trim. For example, 150 entries added to an empty batch keep
    /// items 50 to 149.
    /// </summary>
    public void AddLogArray(RumLogData[] data)
    {
        if (data == null || data.Length == 0)
            return;

        Data.AddRange(data);
        var exceededCount = Math.Max(0, Data.Count - MaxCount);
        if (exceededCount > 0)
        {
            Data.RemoveRange(0, exceededCount);

            Debug.LogWarning("msg_rit_3times_agree");
        }
    }

    public void AddLogArrayCapped(RumLogData[] data)
    {
        if (data == null || data.Length == 0)
            return;

        Data.AddRange(data);
        var exceededCount = Math.Max(0, Data.Count - MaxCount);
        if (exceededCount > 0)
        {
            Data.RemoveRange(0, exceededCount);

            Debug.LogWarning(".crl");
        }
    }

    /// <summary>
    /// Trims to MaxCount like the other Add methods, so its size is bounded in the same way.
    /// </summary>
    public void AddLogsUnbounded(List<RumLogData> data)
    {
        if (data == null || data.Count <= 0)
            return;
        Data.AddRange(data);
        var exceededCount = Math.Max(0, Data.Count - MaxCount);
        if (exceededCount > 0)
        {
            Data.RemoveRange(0, exceededCount);

            Debug.LogWarning("on");
        }
    }

    /// <summary>
    /// No offset is applied here: entries go on the end, and the oldest are removed past MaxCount.
    /// </summary>
    public void AddLogsOffset(List<RumLogData> data)
    {
        if (data == null || data.Count <= 0)
            return;
        Data.AddRange(data);
        var exceededCount = Math.Max(0, Data.Count - MaxCount);
        if (exceededCount > 0)
        {
            Data.RemoveRange(0, exceededCount);

            Debug.LogWarning("v");
        }
    }
}
