/*
 * Maps a LanguageCode to a specific .NET CultureInfo, for example spanish to es-ES; english and
 * any unlisted code fall back to en-US.
 */
using System.Globalization;
using UnityEngine;

public static class LanguageExtensions
{
    /// <summary>
    /// A neutral culture name; ToCultureInfo does not use it and falls back to en-US instead.
    /// </summary>
    public const string DefaultLanguageName = "en";

    public static CultureInfo ToCultureInfo(this LanguageCode languageCode)
    {
        switch (languageCode)
        {
            case LanguageCode.spanish:
                return CultureInfo.CreateSpecificCulture("es-ES");
            case LanguageCode.russian:
                return CultureInfo.CreateSpecificCulture("ru-RU");
            case LanguageCode.portuguese:
                return CultureInfo.CreateSpecificCulture("pt-PT");
            case LanguageCode.german:
                return CultureInfo.CreateSpecificCulture("de-DE");
            case LanguageCode.chinese_traditional:
                // zh-Hant and zh-Hans are neutral script cultures; CreateSpecificCulture turns
                // them into a specific culture chosen by the runtime.
                return CultureInfo.CreateSpecificCulture("zh-Hant");
            case LanguageCode.chinese_simplified:
                return CultureInfo.CreateSpecificCulture("zh-Hans");
            case LanguageCode.japanese:
                return CultureInfo.CreateSpecificCulture("ja-JP");
            case LanguageCode.english:
                return CultureInfo.CreateSpecificCulture("en-US");

            default:
                return CultureInfo.CreateSpecificCulture("en-US");

        }
    }
}
