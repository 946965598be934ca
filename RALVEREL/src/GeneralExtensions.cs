/*
 * Extension methods for dates, lists, arrays, comparable values, Unity transforms and buttons, and
 * the two stage enums. IndexOf, IsOneOf, Min and Max test equality with IComparable.CompareTo
 * returning zero rather than with Equals. The lookups return -1, or false with default(T), instead
 * of throwing. The stage helpers turn enum values into a day number, or into localized labels
 * through the LocalizationManager singleton. The class keeps no fields, so each result depends
 * only on the arguments, the clock or that singleton.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public static class GeneralExtensions
{
    /// <summary>
    /// True when the date falls on the current local day, whatever its time.
    /// </summary>
    public static bool IsToday(this DateTime date) => date.Date == DateTime.Now.Date;

    /// <summary>
    /// Both ends are inclusive, so a value equal to min or max counts as between. If min is later
    /// than max, no value qualifies.
    /// </summary>
    public static bool IsBetween(this DateTime dtm, DateTime min, DateTime max)
    {
        return dtm >= min && dtm <= max;
    }

    /// <summary>
    /// The value is treated as UTC, since DateTime subtraction compares ticks whatever the Kind.
    /// The long cast truncates toward zero, so 00:00:01.9 after the epoch gives 1, and dates before
    /// the epoch give negative numbers.
    /// </summary>
    public static long ToUnixSeconds(this DateTime dtm)
    {
        var epoch = new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        return (long)(dtm - epoch).TotalSeconds;
    }

    /// <summary>
    /// CompareTo is called on value, so value must not be null when T is a reference type. The
    /// first matching position is returned.
    /// </summary>
    public static int IndexOf<T>(this List<T> list, T value) where T : System.IComparable
    {
        for (int i = 0, count = list.Count; i < count; i++)
        {
            if (value.CompareTo(list[i]) == 0) return i;
        }

        return -1;
    }

    public static int IndexOf<T>(this T[] list, T value) where T : System.IComparable
    {
        for (int i = 0, count = list.Length; i < count; i++)
        {
            if (value.CompareTo(list[i]) == 0) return i;
        }

        return -1;
    }

    /// <summary>
    /// Gives the same result as IsToday, since DateTime.Today is the date part of DateTime.Now.
    /// </summary>
    public static bool isToday(this DateTime dtm)
    {
        return dtm.Date == DateTime.Today;
    }

    /// <summary>
    /// Returns d only when self is strictly greater, so on a tie self comes back. For example,
    /// 5.Min(3) gives 3.
    /// </summary>
    public static T Min<T>(this T self, T d) where T : System.IComparable
    {
        if (self.CompareTo(d) > 0)
        {
            return d;
        }

        return self;
    }

    public static bool IsBetween(this DateTime dtm, ComparableRange<DateTime> dateRange)
    {
        return dtm.IsBetween(dateRange.From, dateRange.To);
    }

    /// <summary>
    /// For a single argument, the instance List&lt;T&gt;.Add wins overload resolution, so this
    /// extension runs only for an array, or for zero or several items.
    /// </summary>
    public static void Add<T>(this List<T> self, params T[] items)
    {
        self.AddRange(items);
    }

    /// <summary>
    /// An index that is negative or not below Count gives false and default(T) instead of throwing.
    /// </summary>
    public static bool iTryGetValue<T>(this List<T> self, int index, out T value)
    {
        bool found = index >= 0 && index < self.Count;
        value = found ? self[index] : default(T);
        return found;
    }

    /// <summary>
    /// Gives the first item that matches, in list order; false with default(T) when none does.
    /// </summary>
    public static bool PickFirst<T>(this List<T> self, Func<T, bool> match, out T value)
    {
        for (int i = 0, count = self.Count; i < count; i++)
        {
            if (!match(self[i])) continue;
            value = self[i];
            return true;
        }

        value = default(T);
        return false;
    }

    /// <summary>
    /// With no candidates the loop never runs and the result is false.
    /// </summary>
    public static bool IsOneOf<T>(this T value, params T[] ts) where T : System.IComparable
    {
        for (int i = 0, count = ts.Length; i < count; i++)
        {
            if (value.CompareTo(ts[i]) == 0) return true;
        }

        return false;
    }

    /// <summary>
    /// Walks from this transform up to the root, inserting each name at the front, so the path
    /// reads root first with a leading slash. For example, Button under Panel under Canvas gives
    /// "/Canvas/Panel/Button".
    /// </summary>
    public static string GetHierarchyPath(this Transform trans)
    {
        StringBuilder str = new StringBuilder();
        for (Transform cur = trans; cur != null; cur = cur.parent)
        {
            str.Insert(0, "/" + cur.name);
        }

        return str.ToString();
    }
    /// <summary>
    /// All ten day_1 letter variants collapse to 1, day_final maps to 5, and any value not listed
    /// stays 0.
    /// </summary>
    public static int GetDayNumber(this DayStage e)
    {
        int lv = 0;

        switch (e)
        {
            case DayStage.day_1A:
            case DayStage.day_1B:
            case DayStage.day_1C:
            case DayStage.day_1D:
            case DayStage.day_1E:
            case DayStage.day_1F:
            case DayStage.day_1G:
            case DayStage.day_1H:
            case DayStage.day_1I:
            case DayStage.day_1J:
                lv = 1;
                break;
            case DayStage.day_2:
                lv = 2;
                break;
            case DayStage.day_3:
                lv = 3;
                break;
            case DayStage.day_4:
                lv = 4;
                break;
            case DayStage.day_final:
                lv = 5;
                break;
        }

        return lv;
    }

    /// <summary>
    /// Day 1 variants fill the label_day_1x format with their letter code, and days 2 to 4 reuse
    /// the same key with a number. Final uses label_final, and an unlisted value gives an empty
    /// string.
    /// </summary>
    public static string GetDisplayName(this DayStage e)
    {
        switch (e)
        {
            case DayStage.day_1A: return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_day_1x"), "1A");
            case DayStage.day_1B: return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_day_1x"), "1B");
            case DayStage.day_1C: return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_day_1x"), "1C");
            case DayStage.day_1D: return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_day_1x"), "1D");
            case DayStage.day_1E: return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_day_1x"), "1E");
            case DayStage.day_1F: return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_day_1x"), "1F");
            case DayStage.day_1G: return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_day_1x"), "1G");
            case DayStage.day_1H: return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_day_1x"), "1H");
            case DayStage.day_1I: return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_day_1x"), "1I");
            case DayStage.day_1J: return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_day_1x"), "1J");
            case DayStage.day_2: return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_day_1x"), 2);
            case DayStage.day_3: return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_day_1x"), 3);
            case DayStage.day_4: return string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_day_1x"), 4);
            case DayStage.day_final: return Singleton2<LocalizationManager>.Instance.Translate("label_final");
        }

        return string.Empty;
    }

    /// <summary>
    /// Flips enabled and sets it back within one call, so the final value is unchanged. On an
    /// active object, the flip makes Unity run the component's OnDisable and OnEnable.
    /// </summary>
    public static void ForceRefresh(this UnityEngine.UI.Button self)
    {
        var enabled = self.enabled;
        self.enabled = !enabled;
        self.enabled = enabled;
    }

    /// <summary>
    /// Returns index1 unless it is negative. For example, -1.NonNegativeOr(0) gives 0, while
    /// 4.NonNegativeOr(0) gives 4.
    /// </summary>
    public static int NonNegativeOr(this int index1, int index2)
    {
        if (index1 >= 0) return index1;
        return index2;
    }

    /// <summary>
    /// Return 字串內容， 比喻不同關卡的 titile enum 轉 string函式
    /// </summary>
    public static string GetDisplayName(this LevelStage e)
    {
        // Each numbered stage maps to its own localized key, and stage_final uses
        // label_sat_step_main. Unlisted values give an empty string.
        switch (e)
        {
            case LevelStage.stage_1:          return Singleton2<LocalizationManager>.Instance.Translate("label_sat_step_1");
            case LevelStage.stage_2:          return Singleton2<LocalizationManager>.Instance.Translate("label_sat_step_2");
            case LevelStage.stage_3:          return Singleton2<LocalizationManager>.Instance.Translate("label_sat_step_3");
            case LevelStage.stage_4:          return Singleton2<LocalizationManager>.Instance.Translate("label_sat_step_4");
            case LevelStage.stage_final:      return Singleton2<LocalizationManager>.Instance.Translate("label_sat_step_main");
        }

        return string.Empty;
    }

    public static bool IsValidIndex<T>(this T[] arr, int index)
    {
        return index >= 0 && index < arr.Length;
    }

    /// <summary>
    /// Returns the first index where condition is true, or -1 when none matches or the array is
    /// empty.
    /// </summary>
    public static int FindIndex<T>(this T[] arr, System.Func<T, bool> condition)
    {
        for (int i = 0, count = arr.Length; i < count; i++)
        {
            if(condition.Invoke(arr[i])) return i;
        }

        return -1;
    }

    /// <summary>
    /// The argument order is the reverse of the array overload: the index is the receiver and the
    /// list is the parameter.
    /// </summary>
    public static bool IsValidIndex<T>(this int index, List<T> arr)
    {
        return index >= 0 && index < arr.Count;
    }

    /// <summary>
    /// On a tie, d is returned. For example, 3.Max(3) returns the argument, and 7.Max(2) returns 7.
    /// </summary>
    public static T Max<T>(this T self, T d) where T : System.IComparable
    {
        if (self.CompareTo(d) > 0)
        {
            return self;
        }

        return d;
    }

    /// <summary>
    /// For a lambda argument, List&lt;T&gt;'s own FindIndex(Predicate&lt;T&gt;) is chosen, so this
    /// extension runs only when a Func&lt;T, bool&gt; delegate is passed.
    /// </summary>
    public static int FindIndex<T>(this List<T> arr, System.Func<T, bool> condition)
    {
        for (int i = 0, count = arr.Count; i < count; i++)
        {
            if (condition.Invoke(arr[i])) return i;
        }

        return -1;
    }
}
