public class JackpotWinnerItem : ObservableModel
{
    public readonly RALVEREL.ObsProperty<string> BlindInfoText = new RALVEREL.ObsProperty<string>();

    /// <summary>
    /// Fixed at true, and nothing here can change it.
    /// </summary>
    public bool IsSingle { get; } = true;

    private readonly prunqpokvjmPlaceholder _unused;
}
