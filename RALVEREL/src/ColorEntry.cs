/*
 * Holds a color looked up once, at construction, from the CsvColor palette table under a formatted
 * UI key, and hands it back as a Unity Color. A blank stored string means nothing was loaded, and
 * every getter then falls back to a default from the caller. A loaded string is parsed as hex,
 * with "#000000FF" passed as the parse fallback.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ColorEntry
{
    private string _colorString;

    public ColorEntry(string uiKey, string format)
    {
        _colorString = string.Empty;
        if (string.IsNullOrWhiteSpace(uiKey))
            return;

        // The format's {0} placeholder receives uiKey; for example, format "btn_{0}" with key "ok"
        // looks up "btn_ok". A failed lookup leaves the entry empty.
        if (ColorPalettes.CsvColor.TryGetColor(string.Format(format, uiKey), out var value) == false)
            return;

        _colorString = value;
    }

    public Color GetColor(string @default)
    {
        // Unlike the Color overload, the string default is also run through the hex parser with
        // the same fallback.
        if (Loaded == false)
            return NumberFormatting.ParseHexColor(@default, "#000000FF");

        return ParseColor(this);
    }

    #region Custom Getter

    /// <summary>
    /// Loaded and IsEmpty are exact opposites, and a whitespace-only palette value counts as not
    /// loaded.
    /// </summary>
    public bool Loaded => string.IsNullOrWhiteSpace(_colorString) == false;

    public bool IsEmpty()
    {
        return string.IsNullOrWhiteSpace(_colorString) == true;
    }

    /// <summary>
    /// 로딩 체크 후 반환합니다
    /// </summary>
    public Color GetColor(Color @default)
    {
        if (Loaded == false)
            return @default;

        return ParseColor(this);
    }

    /// <summary>
    /// 로딩 체크 후 반환합니다
    /// </summary>
    public Color GetColorIfEmpty(Color @default)
    {
        if (Loaded == false)
            return @default;

        return ParseColor(this);
    }

    public bool TryGetColor(out Color color)
    {
        if (Loaded == false)
        {
            color = Color.clear;
            return false;
        }

        color = ParseColor(this);
        return true;
    }

    /// <summary>
    /// 로딩 체크 후 반환합니다
    /// </summary>
    public Color OrDefaultIfEmpty(Color @default)
    {
        if (Loaded == false)
            return @default;

        return ParseColor(this);
    }

    #endregion

    #region Custom Getter Function Overload

    public static Color ParseColor(ColorEntry ui_color)
    {
        return NumberFormatting.ParseHexColor(ui_color._colorString, "#000000FF");
    }

    #endregion
}
