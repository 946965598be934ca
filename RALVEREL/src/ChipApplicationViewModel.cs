/*
 * Drives a club chip request panel: the amount comes either from a keypad command or from a typed
 * string and is stored on Chip.Value, and ApplicationCommand is enabled only while that amount is
 * positive and no request is pending. Sending sets a pending flag. The server's
 * P_Club_Chip_Request_RES clears that flag on an error or a different club number. A matching
 * success shows a confirmation popup and closes the panel.
 */
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;

public class ChipApplicationViewModel : PanelViewModel
{
    public ClubChipViewModel Chip;
    public ObsProperty<string> ChipInput = new ObsProperty<string>(string.Empty);
    public ObsProperty<bool> IsClubChip = new ObsProperty<bool>(false);
   
    private bool _requested = false;
    public SimpleCommand ApplicationCommand;
    public SimpleCommand<StringLongPair> OnChangeKeyPadCommand;
    public ClubViewModel ClubVM;    
    private int _clubNo;
    private PaymentType _requestType;

    public ChipApplicationViewModel(IServiceContainer container, int clubNo, PaymentType type) : base(container)
    {
        ApplicationCommand = new SimpleCommand(RequestChip, false);
        ApplicationCommand.Enabled = false;
        OnChangeKeyPadCommand = new SimpleCommand<StringLongPair>(OnChipValueChanged, false);

        _socketSubscriber.Subscribe<ClubPackets3.P_Club_Chip_Request_RES>(OnChipRequestResponse);
        ClubVM = container.Resolve<ClubService>().GetClubModel(clubNo);
        Chip = new ClubChipViewModel(ClubVM);

        _clubNo = clubNo;
        _requestType = type;
        // True for every request type except club_chip.
        IsClubChip.Value = _requestType != PaymentType.club_chip;
        ChipInput.ValueChanged += OnChipValueChanged; 
    }

    private void OnChipValueChanged(StringLongPair value)
    {
        Chip.Value = value.LongValue;
        RefreshApplicationCommand();   
    }
    
    private void OnChipValueChanged(object sender, System.EventArgs a)
    {
        double tempValue;
        // Parsing uses the invariant culture, so "1.5" is read the same in any locale; on failure
        // the command is disabled but Chip.Value keeps its previous amount.
        if (double.TryParse(ChipInput.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out tempValue) == false)
        {
            ApplicationCommand.Enabled = false;
            return;
        }
        // Stores hundredths: "12.34" gives roughly 1234.0, plus 0.1 is about 1234.1, truncated to
        // 1234, so a product just below a whole number does not lose one unit.
        Chip.Value = (long)(tempValue * 100 + 0.1);
        RefreshApplicationCommand();
    }
    
    private void OnChipRequestResponse(ClubPackets3.P_Club_Chip_Request_RES response)
    {
        if (response.err_cd != ErrorCode2.no_error || response.club_no != _clubNo)
        {
            _requested = false;
            RefreshApplicationCommand();
            return;
        }
        
        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("mag_chip_request_completed"), MessageBoxKind.Confirm);
        CloseAndDispose();
    }

    private void RefreshApplicationCommand()
    {
        ApplicationCommand.Enabled = Chip.Value > 0 && _requested == false;
    }
    
    private void RequestChip()
    {
        // Set before sending so further clicks stay disabled until a response arrives.
        _requested = true;
        ApplicationCommand.Enabled = false;
        NetworkHub.Sender.RequestClubChip(_clubNo, _requestType, Chip.Value);
    }
}
