/*
 * Checks a nickname against a fixed sequence of rules. On the first failure it shows the matching
 * localized warning popup and returns false; true means every rule passed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Security.Cryptography;


public static class StringValidator
{
    public static bool IsValidNickname(string check_result)
    {
        if (string.IsNullOrWhiteSpace(check_result))
        {
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_change_nickname_error2"), MessageBoxKind.Warning, -1L);
            return false;
        }

        // Length is counted in UTF-16 characters and must be 4 to 15 inclusive.
        if (check_result.Length < 4 || check_result.Length > 15)
        {
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_nickname_rules_01"), MessageBoxKind.Warning, -1L);
            return false;
        }

        // Rejects any character other than letters, digits, space, hyphen, !, _ and the range @ to
        // ], which also admits [ and backslash.
        if (System.Text.RegularExpressions.Regex.IsMatch(check_result, @"[^A-Za-z0-9 \-!_@-\]]"))
        {
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_nickname_rules_02"), MessageBoxKind.Warning, -1L);
            return false;
        }

        // The first character must be an ASCII letter or digit, so a leading space or symbol
        // fails.
        if (!System.Text.RegularExpressions.Regex.IsMatch(check_result, "^[A-Za-z0-9]"))
        {
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_nickname_rules_03"), MessageBoxKind.Warning, -1L);
            return false;
        }

        // Matches a space followed by another space, so two or more consecutive spaces fail.
        if (System.Text.RegularExpressions.Regex.IsMatch(check_result, @" +(?= )"))
        {
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_nickname_rules_04"), MessageBoxKind.Warning, -1L);
            return false;
        }

        return true;
    }
}
