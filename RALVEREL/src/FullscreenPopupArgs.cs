/*
 * Collects identity details into the account's shared KycModel for a step-by-step form. The
 * constructor preselects the user's country code. The country and birth-date commands open popups
 * whose callbacks write their results back into the same model. Next checks full name, address and
 * birth date before opening the proof-of-identity popup. Disposing resets the model, so the values
 * entered do not carry over to a later instance.
 */
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;
using UnityEngine.Events;
using RALVEREL;

public class FullscreenPopupArgs : AccountViewModel
{
    public readonly SimpleCommand ClickCountryCommand;
    public readonly SimpleCommand ClickBirthDayCommand;
    public readonly SimpleCommand ClickNextCommand;

    /// <summary>
    /// Starts false and is then overwritten by the constructor's frees argument.
    /// </summary>
    public readonly ObsProperty<bool> ShowGuide = new ObsProperty<bool>(false);

    public FullscreenPopupArgs(bool frees, IServiceContainer container) : base(container, -1L)
    {
        ShowGuide.Value = frees;
        ClickCountryCommand = new SimpleCommand(OnCountryCommand);
        ClickBirthDayCommand = new SimpleCommand(OnBitthDayCommand);
        ClickNextCommand = new SimpleCommand(OnNextCommand);

        Account.KycModel.CountryCode.Value = Singleton2<UserAccount>.Instance.GetCountryCode();
    }

    private void OnCountryCommand()
    {
        Singleton2<PopupManager3>.Instance.OpenSelectCountry(ObsProperty<string>.ImplicitToValue(Account.KycModel.CountryCode), x => Account.KycModel.CountryCode.Value = x);
    }

    private void OnBitthDayCommand()
    {
        var onApplyValue = new UnityAction<StringLongPair>(s => {
            // Only an 8-character result is applied; any other length leaves BirthDate unchanged.
            // Inserting at index 4 first keeps index 2 in place: "12345678" becomes "1234/5678",
            // then "12/34/5678".
            if (s.StringValue.Length == 8)  {
                    Account.KycModel.BirthDate.Value = s.StringValue.Insert(4, "/").Insert(2,"/");
            }
        });
        Singleton2<PopupManager3>.Instance.ShowKeypadDate(onApplyValue, null, ThemeMode.Auto);
    }

    public override void OnDisposing()
    {
        Account.KycModel.Reset();
        base.OnDisposing();
    }

    private void OnNextCommand()
    {
        // The checks run in this order and return at the first empty field, so only one warning is
        // shown per press and the proof popup opens only when all three fields are filled.
        if (string.IsNullOrEmpty(Account.KycModel.FullName.Value)) { Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_name_error"), MessageBoxKind.Warning, -1L); return; }
        if (string.IsNullOrEmpty(Account.KycModel.Address1.Value)) { Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_address_error"), MessageBoxKind.Warning, -1L); return; }
        if (string.IsNullOrEmpty(Account.KycModel.BirthDate.Value)) { Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_kyc_birth_error"), MessageBoxKind.Warning, -1L); return; }
        Singleton2<PopupManager3>.Instance.ShowKycProofOfIdentity();
    }
}
