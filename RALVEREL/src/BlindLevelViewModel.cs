/*
 * Holds the state shown on a blind-level page as observable values, grouped by the page element
 * each one feeds: the title, the current and next levels, the blind timer and the break timer.
 * Each value starts as false, an empty string or DateTime.MinValue. The one exception is BlindLv,
 * which is built without an initial value. Field maps tournament filter flags to label view models
 * in an observable dictionary.
 */
using RALVEREL;
using Loxodon.Framework.Observables;
using System;
using UnityEngine;

/// <summary>
/// 提供頁面上的所有內容的資料
/// </summary>
public class BlindLevelViewModel
{
    public readonly ObsProperty<bool> IsShow = new ObsProperty<bool>(false);

    // Elem_title
    public readonly ObsProperty<string> CurrentBlind = new ObsProperty<string>(string.Empty);   // 當前盲注
    public readonly ObsProperty<string> CurrentAnte  = new ObsProperty<string>(string.Empty);   // 當前前注

    // Elem_current
    public readonly ObsProperty<string> NextBlind = new ObsProperty<string>(string.Empty);      // 下一個盲注
    public readonly ObsProperty<string> NextAnte  = new ObsProperty<string>(string.Empty);      // 下一個前注
    public readonly ObsProperty<bool>   IsShowNextBlind = new ObsProperty<bool>(false);         // 是否顯示下一個盲注
    /// <summary>
    /// Unlike the other string values here, no initial value is passed, so its starting value is
    /// whatever ObsProperty's parameterless constructor gives.
    /// </summary>
    public readonly ObsProperty<string> BlindLv       = new ObsProperty<string>();             // 頁面上之後的中文翻譯

    // Elem_timer
    public readonly ObsProperty<DateTime> BlindTime = new ObsProperty<DateTime>(DateTime.MinValue); // BlindTimeText呈現文本
    public readonly ObsProperty<bool>     IsPlayBlind = new ObsProperty<bool>(false);
    public readonly ObsProperty<string>   BlindTimeText = new ObsProperty<string>(string.Empty);

    // Elem_timer_break
    public readonly ObsProperty<string>   BreakText = new ObsProperty<string>(string.Empty);         // Break 時顯示的文字
    public readonly ObsProperty<DateTime> NextBreakTime = new ObsProperty<DateTime>(DateTime.MinValue); // BreakText呈現文本
    public readonly ObsProperty<bool>     IsShowBreakTime = new ObsProperty<bool>(false);

    /// <summary>
    /// Starts empty, and because it is keyed by TournamentFilterFlags, each flag maps to at most
    /// one label view model.
    /// </summary>
    public readonly ObservableDictionary<TournamentFilterFlags, LabelViewModel> Field = new ObservableDictionary<TournamentFilterFlags, LabelViewModel>();
}
