/*
 * Serves UI colors and gradients from a ColorTableObject asset that is loaded from Resources on
 * first use and cached in _table. Every accessor goes through the Table property, so the first
 * read triggers the load. Methods that search a list or keyed collection, except
 * GetAccountLinkageColor, wrap the search in try/catch. On failure they return a fixed entry, a
 * new GradientEffect or Color.black instead of throwing. Theme-aware lookups pick a black or white
 * variant from a StoneColor, either passed in or read from the nearest ColorThemePopup above a
 * Transform.
 */
using System.Linq;
using RALVEREL;
using MPUIKIT;
using UnityEngine;

public class ColorTableProvider
{
    #region Variable
    
    private const string TablePath = "ScriptableObject/ColorTable";
    private ColorTableObject _table;

    #endregion

    #region Field
    
    public Color HandHistoryPlus => Table.handHistoryPlus;
    public Color HandHistoryMinus => Table.handHistoryMinus;
    public Color HandHistoryDraw => Table.handHistoryDraw;
    public Color ChipWin => Table.win;
    public Color ChipLoss => Table.loss;
    
    #endregion
 
    #region Custruct
    /// <summary>
    /// Returns the cached table while UnityExtensions.IsValid accepts it; otherwise it loads the
    /// asset at TablePath and caches the result.
    /// </summary>
    private ColorTableObject Table
    {
        get
        {
            if (UnityExtensions.IsValid(_table)) return _table;

            _table = Resources.Load<ColorTableObject>(TablePath);
            return _table;
        }
    }
    #endregion
    
    /// <summary>
    /// ColorUtility.ToHtmlStringRGB gives an RGB hex string with no alpha and no leading '#', e.g.
    /// pure red gives "FF0000".
    /// </summary>
    public string GetWinHtmlColor() => ColorUtility.ToHtmlStringRGB(Table.win);
    public string GetLossHtmlColorAlt() => ColorUtility.ToHtmlStringRGB(Table.loss);
    /// <summary>
    /// Returns the same value as GetWinHtmlColor, just as GetLossHtmlColorAlt returns the same
    /// value as GetLossHtmlColor.
    /// </summary>
    public string GetWinHtmlColorAlt() => ColorUtility.ToHtmlStringRGB(Table.win);
    public string GetCurrencyHtmlColor() => ColorUtility.ToHtmlStringRGB(Table.currency);
    public string GetLossHtmlColor() => ColorUtility.ToHtmlStringRGB(Table.loss);
    public Color GetEtcColor(ColorTableObject.EtcColorType type)
    {
        try
        {
            // First throws when no entry has the requested type, and the catch then returns entry
            // 0. The list therefore needs at least one entry for the fallback to succeed.
            return Table._etcColor.First(x => x._type == type)._color;
        }
        catch
        {
            return Table._etcColor[0]._color;
        }
    }
    public GradientEffect GetEtcStateGradient(ColorTableObject.EtcStateType type)
    {
        try
        {
            return Table._etcStates.First(x => x._type == type)._gradient;
        }
        catch
        {
            return Table._etcStates[0]._gradient;
        }
    }
    public GradientEffect GetGameStateGradient(DownloadStatus type)
    {
        try
        {
            return Table._gameStates.First(x => x._type == type)._gradient;
        }
        catch
        {
            // A missing state falls back to index 2, not index 0, so _gameStates needs at least
            // three entries for this path.
            return Table._gameStates[2]._gradient;
        }
    }
    public GradientEffect GetTourStatusGradientByTone(StoneColor theme, TournamentDetailPanel.TournamentStatus status)
    {
        try
        {
            // StoneColor.Black selects _black and every other theme value selects _white. A failed
            // lookup returns a new GradientEffect rather than a table entry.
            return theme == StoneColor.Black ? Table._tourStatusTheme[status]._black :
                                               Table._tourStatusTheme[status]._white;
        }
        catch
        {
            return new GradientEffect();
        }
    }
    public Color GetThemePopupColor(StoneColor theme, UiThemeElement element)
    {
        try
        {
            return theme == StoneColor.Black ? Table._themePopup[element].Black : 
                                               Table._themePopup[element].White;
        }
        catch
        {
            // Any failure, including a missing element, yields Color.black.
            return Color.black;
        }
    }
    public Color GetLabelTagColor(int index)
    {
        try
        {
            // An out-of-range index throws and falls back to entry 0, e.g. index 7 on a five-entry
            // list returns entry 0's tag color.
            return Table._labelTags[index]._tag;
        }
        catch
        {
            return Table._labelTags[0]._tag;
        }
    }
    /// <summary>
    /// Identical to GetLabelTagColor.
    /// </summary>
    public Color GetLabelTagColorCopy(int index)
    {
        try
        {
            return Table._labelTags[index]._tag;
        }
        catch
        {
            return Table._labelTags[0]._tag;
        }
    }
    public Color GetLabelTagInnerTextColor(int index)
    {
        try
        {
            return Table._labelTags[index]._innerText;
        }
        catch
        {
            return Table._labelTags[0]._innerText;
        }
    }
    public Color GetLabelTagLineColor(int index)
    {
        try
        {
            return Table._labelTags[index]._line;
        }
        catch
        {
            return Table._labelTags[0]._line;
        }
    }
    public GradientEffect GetLabelTagGradient(int index)
    {
        try
        {
            return Table._labelTags[index].GradientEffect;
        }
        catch
        {
            // Unlike GetLabelTagGradientOrDefault, a bad index here falls back to entry 1, not
            // entry 0.
            return Table._labelTags[1].GradientEffect;
        }
    }
    public GradientEffect GetLabelTagGradientOrDefault(int index)
    {
        try
        {
            return Table._labelTags[index].GradientEffect;
        }
        catch
        {
            return Table._labelTags[0].GradientEffect;
        }
    }
    public Color GetAccountLinkageColor(LoginProvider provider)
    {
        // There is no try/catch here, so a failed lookup for the provider reaches the caller.
        return Table.AccountLinkageButton[provider];
    }

    public GradientEffect GetGameLabelGradient(TableTypeId tableType)
    {
        try
        {
            // Tournament kind is checked before variant, so an sng_game or mtt_game table gets the
            // HO_SNG or HO_MTT label whatever its variant.
            switch (PokerGameExtensions.GetTourKind(tableType))
            {
                case GameSessionKind.sng_game:
                {
                    return Table._gameLabels.First(x => x._type == TableTypeId.HO_SNG)._gradient;
                }
                case GameSessionKind.mtt_game:
                {
                    return Table._gameLabels.First(x => x._type == TableTypeId.HO_MTT)._gradient;
                }
            }
            
            // Ring tables map by variant, and each HL Omaha variant shares the label of its plain
            // counterpart, e.g. Omaha5HL resolves to OM5_RING.
            switch (PokerGameExtensions.GetVariant(tableType))
            {
                case GameVariant2.Holdem:
                    return Table._gameLabels.First(x => x._type == TableTypeId.HO_RING)._gradient;
                case GameVariant2.Omaha4 or GameVariant2.Omaha4HL:
                    return Table._gameLabels.First(x => x._type == TableTypeId.OM4_RING)._gradient;
                case GameVariant2.Omaha5 or GameVariant2.Omaha5HL:
                    return Table._gameLabels.First(x => x._type == TableTypeId.OM5_RING)._gradient;
                case GameVariant2.Omaha6 or GameVariant2.Omaha6HL:
                    return Table._gameLabels.First(x => x._type == TableTypeId.OM6_RING)._gradient;
                case GameVariant2.SixPlusHo:
                    return Table._gameLabels.First(x => x._type == TableTypeId.SHO_RING)._gradient;
            }
            // Variants that are not listed use entry 0, as does any failed search caught below.
            return Table._gameLabels[0]._gradient;
        }
        catch
        {
            return Table._gameLabels[0]._gradient;
        }
    }

    /// <summary>
    /// Same lookup and fallback as GetTourStatusGradientByTone.
    /// </summary>
    public GradientEffect GetTourStatusGradient(StoneColor theme, TournamentDetailPanel.TournamentStatus status)
    {
        try
        {
            return theme == StoneColor.Black ? Table._tourStatusTheme[status]._black :
                                               Table._tourStatusTheme[status]._white;
        }
        catch
        {
            return new GradientEffect();
        }
    }

    public Color GetThemePopupColor(Transform target, UiThemeElement element)
    {
        try
        {
            // Searches this transform and its parents for a ColorThemePopup and uses the Black
            // variant when none is found. A null target ends in the catch and returns Color.black.
            var colorThemePopup = target.GetComponentInParent<AlraNo.Script.Core.UI.ColorTheme.ColorThemePopup>();
            var theme           = colorThemePopup == null ? StoneColor.Black : colorThemePopup.Theme; 
            return theme == StoneColor.Black ? Table._themePopup[element].Black : 
                                               Table._themePopup[element].White;
        }
        catch
        {
            return Color.black;
        }
    }

    public GradientEffect GetTourStatusGradient(Transform            target, TournamentDetailPanel.TournamentStatus status)
    {
        try
        {
            // Resolves the theme the same way as the Transform overload of GetThemePopupColor, and
            // any failure returns a new GradientEffect.
            var colorThemePopup = target.GetComponentInParent<AlraNo.Script.Core.UI.ColorTheme.ColorThemePopup>();
            var theme           = colorThemePopup == null ? StoneColor.Black : colorThemePopup.Theme;
            return theme == StoneColor.Black ? Table._tourStatusTheme[status]._black :
                                               Table._tourStatusTheme[status]._white;
        }
        catch
        {
            return new GradientEffect();
        }
    }
}
