/*
 * Wraps one ring-game entry's minimum and maximum big-blind values as observable, editable
 * BlindValue pairs. Callers change them through SetMaxValue, UpdateMinValue or RestoreDefaults.
 * Each of these rewrites the value's display text and modified flag, then rechecks that Min does
 * not exceed Max and stores the result in IsValid. A click on ClickCommand hands the whole item to
 * the callback given at construction.
 */
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;
using System;
using RALVEREL;

public class BlindRangeItem : RingGameInfoDisplay
{
    public readonly Loxodon.Framework.Commands.SimpleCommand ClickCommand;
    
    private readonly ClubPermissions.BlindStructure.Payout _ringGameinfo;
    private System.Action<BlindRangeItem> _onClick;
    public readonly int No;
    public int BackOrder;

    public readonly BlindValue Max;
    public readonly BlindValue Min;
    /// <summary>
    /// Starts true and is recomputed only by the setters below, not from the constructor's initial
    /// values.
    /// </summary>
    public readonly RALVEREL.ObsProperty<bool> IsValid = new RALVEREL.ObsProperty<bool>(true);
    
    public BlindRangeItem(RingGameSettings settings, System.Action<BlindRangeItem> onClick, int index, IServiceContainer container, long ownerId = -1) : base(settings, index, container, ownerId)
    {
        No = settings.RingGameInfo.No;
        _onClick = onClick;
        ClickCommand = new Loxodon.Framework.Commands.SimpleCommand(new System.Action(OnClicked), false);
        _ringGameinfo = settings.RingGameInfo;
        Min = new BlindValue(settings.MinBB, Club.Converters.ClubChip);
        Max = new BlindValue(settings.MaxBB, Club.Converters.ClubChip);
    }

    /// <summary>
    /// Reflects only Max, so an edited Min alone leaves this false.
    /// </summary>
    public bool Changed => RALVEREL.ObsProperty<bool>.ImplicitToValue(Max.Modified);

    private void OnClicked()
    {
        _onClick?.Invoke(this);
    }

    public void SetMaxValue(int value)
    {
        Max.SetValueRaw(value);
        Validate();
    }

    public void UpdateMinValue(int value)
    {
        Min.SetValueRaw(value);
        Validate();
    }

    /// <summary>
    /// Compares against the defaults carried in RingGameInfo, which may differ from the Origin each
    /// BlindValue uses for its Modified flag.
    /// </summary>
    public bool IsAtDefaults() =>
        _ringGameinfo.MinBBDefault == ObsProperty<int>.ImplicitToValue(Min.Current)
        && _ringGameinfo.MaxBBDefault == ObsProperty<int>.ImplicitToValue(Max.Current);

    public void RestoreDefaults()
    {
        Min.SetValueRaw(_ringGameinfo.MinBBDefault);
        Max.SetValueRaw(_ringGameinfo.MaxBBDefault);
        Validate();
    }

    private void Validate()
    {
        IsValid.Value = Min.Current.Value <= Max.Current.Value;
    }

    public class BlindValue : ObservableObject
    {
        private const string Format = "{0} / {1}";
        
        private readonly ChipConverter _converter;
        public readonly int Origin;

        public RALVEREL.ObsProperty<int> Current = new RALVEREL.ObsProperty<int>();
        public RALVEREL.ObsProperty<bool> Modified = new RALVEREL.ObsProperty<bool>();

        /// <summary>
        /// Origin keeps the constructor value. SetValueRaw must run after _converter is assigned,
        /// because it uses the converter to build the display text.
        /// </summary>
        public BlindValue(int value, ChipConverter converter)
        {
            Origin = value;
            Current.Value = value;
            _converter = converter;
            SetValueRaw(value);
        }
        public readonly RALVEREL.ObsProperty<string> DisplayText = new RALVEREL.ObsProperty<string>();
        public readonly RALVEREL.ObsProperty<bool> IsHigher = new RALVEREL.ObsProperty<bool>();

        /// <summary>
        /// Values of 99999999 or more show the localized higher label instead of numbers. Otherwise
        /// the text is half the value by integer division, then the value, both converted; for
        /// example, 201 gives Convert(100) / Convert(201).
        /// </summary>
        public void SetValueRaw(int value)
        {
            IsHigher.Value = value >= 99999999;
            Current.Value = value;
            Modified.Value = Origin != Current.Value;
            DisplayText.Value = Current.Value >= 99999999
                ? Singleton2<LocalizationManager>.Instance.Translate("label_higher")
                : string.Format(Format, _converter.Convert(Current.Value / 2), _converter.Convert(Current.Value));
        }
    }
}
