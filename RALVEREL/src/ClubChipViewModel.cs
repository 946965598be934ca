/*
 * Holds a club chip amount and its display text. Setting Value reformats Display through the
 * club's converter only when the number really changes, and Display shows a localized unlimited
 * label whenever IsUnlimited is set.
 */
using Loxodon.Framework.Binding.Converters;
using Loxodon.Framework.Observables;

public class ClubChipViewModel : ObservableObject
{
    public bool IsUnlimited = false;
    
    private long _value;
    public long Value 
    { 
        get { return _value; }
        set 
        {
            if (Set(ref _value, value))
                Display = _converter.Convert(_value);
        }
    }

    private string _display;
    public string Display
    {
        get => IsUnlimited ? Singleton2<LocalizationManager>.Instance.Translate("label_club_chip_unlimited") : _display;
        set 
        { 
            Set(ref _display, value); 
        }
    }

    private readonly IConverter<long, string> _converter;

    public ClubChipViewModel(ClubViewModel viewModel)
    {
        _converter = viewModel.Converters.ClubChip;
        // Display starts as the formatted zero; since _value is also 0, a later Value of 0 does
        // not reformat.
        Display = _converter.Convert(0);
    }
}
