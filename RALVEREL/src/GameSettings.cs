/*
 * Holds the client's user settings in memory and persists them as integer preferences through
 * PrefsStore. Sound and vibration are properties whose setters fire an optional Action<bool>
 * callback with the new value; the other settings are plain fields read through getter methods.
 * LoadSettings and ApplySettings pull stored values into the fields. ApplySettings also compares
 * old values against new ones to dispatch a chip display signal or to ask the server to resend
 * table info. Per-id flags live under keys built from an id with a "c_" or "a_" prefix, and are
 * either stored as 1 or absent.
 */
using System;
using System.Collections.Generic;

public class GameSettings
{
    /// <summary>
    /// Callback run by the SoundEffect setter on every assignment, including ones that leave the
    /// value unchanged; when it is null nobody is notified.
    /// </summary>
    public Action<bool> OnChangeSoundEffect
    {
        get
        {
            return this._onChangeSoundEffect;
        }
        set
        {
            this._onChangeSoundEffect = value;
        }
    }

    public bool SoundEffect
    {
        get
        {
            return this._soundEffect;
        }
        set
        {
            this._soundEffect = value;
            // Copied into a local so the null check and the call use the same delegate.
            Action<bool> onChangeSoundEffect = this.OnChangeSoundEffect;
            if (onChangeSoundEffect == null)
            {
                return;
            }
            onChangeSoundEffect(this._soundEffect);
        }
    }

    public bool Vibration
    {
        get
        {
            return this._vibration;
        }
        set
        {
            this._vibration = value;
            Action<bool> onChangeVibration = this.OnChangeVibration;
            if (onChangeVibration == null)
            {
                return;
            }
            onChangeVibration(this._vibration);
        }
    }

    /// <summary>
    /// Set by callers; the Vibration setter invokes it after each assignment when it is non-null.
    /// </summary>
    public Action<bool> OnChangeVibration { get; set; }

    public bool IsSmartFocusEnabled()
    {
        return this._smart_focus;
    }

    public void SaveSmartFocusSetting()
    {
        string key = "setting_smart_focus";
        int value;
        if (this._smart_focus)
        {
            value = 0;
        }
        else
        {
            value = 1;
        }
        PrefsStore.SetInt(key, value);
    }

    /// <summary>
    /// Only a stored value of exactly 1 counts as set; a missing key reads as 0.
    /// </summary>
    public bool IsPrefixedCFlagSet(long id)
    {
        return PrefsStore.GetInt(this.BuildPrefixedKeyC(id), 0) == 1;
    }

    public string BuildPrefixedKeyC(long id)
    {
        // For example, id 42 yields the key "c_42".
        return string.Format("c_{0}", id);
    }

    /// <summary>
    /// Enabling writes 1; disabling deletes the key rather than writing 0, so absent and off read
    /// the same through IsPrefixedCFlagSet.
    /// </summary>
    public void SetPrefixedCFlag(long id, bool enabled)
    {
        if (enabled)
        {
            PrefsStore.SetInt(this.BuildPrefixedKeyC(id), 1);
            return;
        }
        PrefsStore.DeletePref(this.BuildPrefixedKeyC(id));
    }

    public bool IsPrefixedAFlagSet(long id)
    {
        // Any nonzero stored value counts as set, whereas HasPrefixedAFlag requires exactly 1; the
        // two differ only if a value other than 0 or 1 is stored under the key.
        return PrefsStore.GetInt(this.BuildPrefixedKeyA(id), 0) != 0;
    }

    public bool HasPrefixedAFlag(long id)
    {
        return PrefsStore.GetInt(this.BuildPrefixedKeyA(id), 0) == 1;
    }

    public string BuildPrefixedKeyA(long id)
    {
        return string.Format("a_{0}", id);
    }

    /// <summary>
    /// Same store-1-or-delete scheme as SetPrefixedCFlag, under the "a_" key.
    /// </summary>
    public void SetPrefixedAFlag(long id, bool enabled)
    {
        if (enabled)
        {
            PrefsStore.SetInt(this.BuildPrefixedKeyA(id), 1);
            return;
        }
        PrefsStore.DeletePref(this.BuildPrefixedKeyA(id));
    }

    public bool IsNotificationEnabled()
    {
        return this._notification;
    }

    public bool IsUseMultiButtons()
    {
        return this._use_multi_buttons;
    }

    public void SaveChipsInBbSetting()
    {
        string key = "setting_chips_in_bb";
        int value;
        if (this._chips_in_bb)
        {
            value = 0;
        }
        else
        {
            value = 1;
        }
        PrefsStore.SetInt(key, value);
    }

    public bool IsChipsInBb()
    {
        return this._chips_in_bb;
    }

    public bool IsAllInInsuranceOn()
    {
        return this._allInInsurance;
    }

    public bool IsRabbitHunting()
    {
        return this._rabbitHunting;
    }

    public void SaveVibrationSetting()
    {
        string key = "setting_vibration";
        int value;
        if (this.Vibration)
        {
            value = 0;
        }
        else
        {
            value = 1;
        }
        PrefsStore.SetInt(key, value);
    }

    public void SaveSoundSetting()
    {
        string key = "setting_sound";
        int value;
        if (this.SoundEffect)
        {
            value = 0;
        }
        else
        {
            value = 1;
        }
        PrefsStore.SetInt(key, value);
    }

    public RALVEREL.DataManager.Language GetLanguage()
    {
        return this._language;
    }

    public void SetScalingFormat(ScalingMode format)
    {
        this._scalingFormat = format;
        // Stored as the enum's integer value.
        PrefsStore.SetInt("setting_numericalScaling", (int)format);
    }

    public void SetExchangeRate(int rate)
    {
        this._exchangeRate = rate;
        // Persists the rate's position in _exchangeRates, not the rate itself, so a rate that is
        // not in the list is saved as index 0.
        int value = this.FindExchangeRateIndex(this._exchangeRate);
        PrefsStore.SetInt("setting_exchangeRateardstyle", value);
    }

    /// <summary>
    /// An index at or past the end falls back to the first rate; for example, index 7 returns
    /// 10000.
    /// </summary>
    public int GetExchangeRateAt(int index)
    {
        if (this._exchangeRates.Count <= index)
        {
            return this._exchangeRates[0];
        }
        return this._exchangeRates[index];
    }

    /// <summary>
    /// Linear search that returns the first match, so 56 gives 2; an unknown rate gives 0, the same
    /// as 10000.
    /// </summary>
    public int FindExchangeRateIndex(int rate)
    {
        for (int i = 0; i < this._exchangeRates.Count; i++)
        {
            if (rate == this._exchangeRates[i])
            {
                return i;
            }
        }
        return 0;
    }

    public List<int> GetExchangeRates()
    {
        // Returns the live list, so changes the caller makes affect this object.
        return this._exchangeRates;
    }

    /// <summary>
    /// Only writes the preference; _cardStyleIdx changes when LoadSettings or ApplySettings reads
    /// it back.
    /// </summary>
    public void SetCardStyleIndex(int index)
    {
        PrefsStore.SetInt("setting_cardstyle", index);
    }

    public int GetCardStyleIndex()
    {
        return this._cardStyleIdx;
    }

    public bool IsAutoRebuy()
    {
        return this._autoRebuy;
    }

    public bool IsEmojiEnabled()
    {
        return this._emoji;
    }

    public bool IsRunItMultiTimeEnabled()
    {
        return this._runItMultiTime;
    }

    public bool GetRunItMultiTimeFlag()
    {
        return this._runItMultiTime;
    }

    public bool IsAllInInsuranceEnabled()
    {
        return this._allInInsurance;
    }

    /// <summary>
    /// Looks up the table by its gc key and then the seat by user number; does nothing if either
    /// lookup fails.
    /// </summary>
    public void ShowPlayerUserInfo(long gcKey, long userNo)
    {
        HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(gcKey);
        if (table == null)
        {
            return;
        }
        RALVEREL.PlayerSeat playerSeat;
        if (table.View.GetPlayerSeatController().TryGetByUserNo(userNo, out playerSeat))
        {
            playerSeat.DisplayUserInfo();
        }
    }

    /// <summary>
    /// When a key is missing, sound, vibration and smart focus default to on and chips-in-BB to
    /// off, while the card style keeps its current value. Assigning the two properties fires their
    /// change callbacks.
    /// </summary>
    public void LoadSettings()
    {
        this.SoundEffect = (1 == PrefsStore.GetInt("setting_sound", 1));
        this.Vibration = (1 == PrefsStore.GetInt("setting_vibration", 1));
        this._chips_in_bb = (1 == PrefsStore.GetInt("setting_chips_in_bb", 0));
        this._smart_focus = (1 == PrefsStore.GetInt("setting_smart_focus", 1));
        this._cardStyleIdx = PrefsStore.GetInt("setting_cardstyle", this._cardStyleIdx);
    }

    /// <summary>
    /// Re-reads each stored setting while remembering its old value to detect changes. A
    /// chips-in-BB change dispatches DisplayChipBB at once. Changes to vibration, sound, smart
    /// focus or card style only set flag, which triggers at most one round of table info requests
    /// at the end.
    /// </summary>
    public void ApplySettings(long gcKey = -1L)
    {
        bool flag = false;
        bool vibration = this.Vibration;
        this.Vibration = (1 == PrefsStore.GetInt("setting_vibration", 1));
        if (vibration != this.Vibration)
        {
            flag = true;
        }
        bool soundEffect = this.SoundEffect;
        this.SoundEffect = (1 == PrefsStore.GetInt("setting_sound", 1));
        if (soundEffect != this.SoundEffect)
        {
            flag = true;
        }
        bool chips_in_bb = this._chips_in_bb;
        this._chips_in_bb = (1 == PrefsStore.GetInt("setting_chips_in_bb", 0));
        if (chips_in_bb != this._chips_in_bb)
        {
            EventRouter.Dispatch(SignalNames.DisplayChipBB, null);
        }
        bool smart_focus = this._smart_focus;
        this._smart_focus = (1 == PrefsStore.GetInt("setting_smart_focus", 1));
        if (smart_focus != this._smart_focus)
        {
            flag = true;
        }
        int cardStyleIdx = this._cardStyleIdx;
        this._cardStyleIdx = PrefsStore.GetInt("setting_cardstyle", this._cardStyleIdx);
        if (cardStyleIdx != this._cardStyleIdx)
        {
            flag = true;
        }
        if (flag)
        {
            // Standalone builds refresh only the table found for gcKey, and none if no table is
            // found; other builds refresh every occupied table slot.
            if (AppEnvironment.IsStandaloneBuild())
            {
                HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(gcKey);
                if (table != null)
                {
                    NetworkHub.Sender.RequestTableInfo(table.GCKey, false);
                    return;
                }
            }
            else
            {
                // Inclusive bound, so five slots, 0 through 4, are checked and empty slots are
                // skipped.
                for (int i = 0; i <= 4; i++)
                {
                    HoldemTableViewModel table2 = Singleton2<TableManager>.Instance.GetTable<HoldemTableViewModel>(i);
                    if (table2 != null)
                    {
                        NetworkHub.Sender.RequestTableInfo(table2.GCKey, false);
                    }
                }
            }
        }
    }

    private Action<bool> _onChangeSoundEffect;

    private RALVEREL.DataManager.Language _language = RALVEREL.DataManager.Language.English;

    public ScalingMode _scalingFormat = ScalingMode.NotScaled;

    private bool _notification = true;

    private bool _soundEffect = true;

    private bool _vibration = true;

    public bool _smart_focus = true;

    public bool _chips_in_bb;

    private bool _autoRebuy = true;

    private bool _runItMultiTime = true;

    private bool _allInInsurance = true;

    private bool _rabbitHunting = true;

    private bool _emoji = true;

    private bool _use_multi_buttons = true;

    public int _exchangeRate = 10000;

    public int _cardStyleIdx;

    /// <summary>
    /// Selectable exchange rates. Positions in this list are what gets persisted, and entry 0 is
    /// the fallback for unknown rates or out-of-range indexes.
    /// </summary>
    private List<int> _exchangeRates = new List<int>
    {
        10000,
        8,
        56,
        857
    };
}
