/*
 * Password-change view model that checks a new password against configurable rules and reports
 * every broken rule as a combined flag set. The constructor subscribes to changes on all three
 * text fields. Each change reruns ValidateNewPassword and raises CheckUpdateRequest with the
 * result. Subclasses supply OnConfirm for ConfirmCommand, plus ConfirmAsync, which OnStart starts
 * without awaiting.
 */
using System;
using System.Text.RegularExpressions;
using Cysharp.Threading.Tasks;
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;
using Loxodon.Framework.ViewModels;

public abstract class PasswordChangeViewModel : PanelViewModel
{
    public readonly ObsProperty<string> OldPassword = new(String.Empty);
    public readonly ObsProperty<string> NewPassword = new(String.Empty);
    public readonly ObsProperty<string> RepeatPassword = new(String.Empty);

    public readonly ObsProperty<int> PasswordMinLength = new(8);
    public readonly ObsProperty<int> PasswordMaxLength = new(20);

    /// <summary>
    /// Each of these toggles, when true, adds one rule to ValidateNewPassword; all are false by
    /// default.
    /// </summary>
    public readonly ObsProperty<bool> PasswordIncludeAlphabet = new();
    public readonly ObsProperty<bool> PasswordIncludeBothUpperLowerCase = new();
    public readonly ObsProperty<bool> PasswordIncludeNumber = new();
    public readonly ObsProperty<bool> PasswordIncludeSpecialCharacter = new();
    public readonly ObsProperty<bool> PasswordAllowedUsername = new();

    public readonly SimpleCommand ConfirmCommand;

    public readonly InteractionRequest<Result>
        CheckConfirmRequest = new InteractionRequest<Result>();

    public readonly InteractionRequest<Result>
        CheckUpdateRequest = new InteractionRequest<Result>();

    protected abstract void OnConfirm();

    [Flags]
    public enum Result
    {
        None = 0,

        Length = 1 << 0,
        Alphabet = 1 << 1,
        UpperLower = 1 << 2,
        Number = 1 << 3,
        Special = 1 << 4,
        Nickname = 1 << 5,
        Empty = 1 << 8,
        NotMatch = 1 << 9,
        OldEmpty = 1 << 10,
    }

    /// <summary>
    /// Validates only the new password; matching against the repeat field is not checked here.
    /// </summary>
    private void OnValueChanged(object sender, EventArgs e)
    {
        Result result = ValidateNewPassword();
        CheckUpdateRequest.Raise(result);
    }

    private readonly string _nickName;

    protected PasswordChangeViewModel(IServiceContainer container, string nickName)
        : base(container, -1)
    {
        _nickName = nickName;
        ConfirmCommand = new SimpleCommand(OnConfirm);

        OldPassword.ValueChanged += OnValueChanged;
        NewPassword.ValueChanged += OnValueChanged;
        RepeatPassword.ValueChanged += OnValueChanged;
    }

    protected abstract UniTaskVoid ConfirmAsync();

    protected override void OnStart()
    {
        base.OnStart();
        ConfirmAsync().Forget();
    }

    protected virtual Result ValidateNewPassword()
    {
        Result result = Result.None;

        // The length range is inclusive: lengths 8 through 20 pass with the default limits.
        if (NewPassword.Value.Length < PasswordMinLength.Value || NewPassword.Value.Length > PasswordMaxLength.Value)
        {
            result |= Result.Length;
        }

        if (PasswordIncludeAlphabet.Value)
        {
            // The lookahead matches if any ASCII letter appears anywhere in the string.
            if (Regex.IsMatch(NewPassword.Value, "(?=.*[a-zA-Z])") == false)
            {
                result |= Result.Alphabet;
            }
        }

        if (PasswordIncludeBothUpperLowerCase.Value)
        {
            if (Regex.IsMatch(NewPassword.Value, "(?=.*[a-z])") == false
                || Regex.IsMatch(NewPassword.Value, "(?=.*[A-Z])") == false)
            {
                result |= Result.UpperLower;
            }
        }

        if (PasswordIncludeNumber.Value)
        {
            if (Regex.IsMatch(NewPassword.Value, "[0-9]") == false)
            {
                result |= Result.Number;
            }
        }

        if (PasswordIncludeSpecialCharacter.Value)
        {
            // \W matches any non-word character, so a space counts as special.
            if (Regex.IsMatch(NewPassword.Value, @"[\W]") == false)
            {
                result |= Result.Special;
            }
        }

        // When this toggle is set, the rule rejects a password that contains the nickname. The
        // check is case-sensitive and skipped for blank passwords or an empty nickname.
        if (PasswordAllowedUsername.Value)
        {
            if (String.IsNullOrWhiteSpace(NewPassword.Value) == false && String.IsNullOrEmpty(_nickName) == false)
            {
                if (NewPassword.Value.Contains(_nickName))
                {
                    result |= Result.Nickname;
                }
            }
        }

        return result;
    }

    protected virtual Result ValidateRepeatPassword()
    {
        Result result = Result.None;

        // Empty and NotMatch can both be set, for example when the new password is blank and the
        // repeat field is not.
        if (String.IsNullOrWhiteSpace(NewPassword.Value))
        {
            result |= Result.Empty;
        }

        if (NewPassword.Value.Equals(RepeatPassword.Value) == false)
        {
            result |= Result.NotMatch;
        }

        return result;
    }
}
