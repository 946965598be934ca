/*
 * Turns a boolean into one of two sprites for data binding. Each sprite is fetched by name from
 * the shared SpriteAtlasUGUIManager singleton. The object-typed entry points accept only a boxed
 * bool and return null for anything else. They pass the unboxed value to a typed helper, which
 * picks a sprite name with a conditional and looks it up in a fixed atlas. Converting back never
 * rebuilds a bool from a sprite, and several methods ignore their argument and return a fixed true
 * or false.
 */
using System;
using UnityEngine;
using Loxodon.Framework.Binding.Converters;
using RALVEREL;

/// <summary>
/// Toggle 버튼의 삼항처리불가로 인해 컨버터로 처리. boolean 값을 2개의 sprite로 변환하는데 사용.
/// </summary>
public class BoolToSpriteConverter : IConverter<bool, Sprite>, IConverter, IDisposable
{
    /// <summary>
    /// The sprite-to-bool direction is not supported: whatever sprite arrives, the result is false.
    /// </summary>
    public virtual bool ConvertBack(Sprite value)
    {
        return false;
    }

    /// <summary>
    /// A boxed bool is unboxed and passed to Convert(bool). Null or non-bool input, for example an
    /// int 1, yields null rather than throwing.
    /// </summary>
    public virtual object Convert(object value)
    {
        if (value is bool)
        {
            bool boolValue = (bool)value;
            return Convert(boolValue);
        }
        return null;
    }

    public virtual object ConvertBack(object value)
    {
        return false;
    }

    /// <summary>
    /// This method and the ConvertTo...Flag, Value, State and AlwaysFalse methods below ignore
    /// their argument and return a boxed constant.
    /// </summary>
    public virtual object ConvertToFalseFlag(object value)
    {
        return false;
    }

    public virtual object ConvertToTrueValue(object value)
    {
        return true;
    }

    public virtual object ConvertToTrueFlag(object value)
    {
        return true;
    }

    public virtual object ConvertToTrueState(object value)
    {
        return true;
    }

    public virtual object ConvertToFalseValue(object value)
    {
        return false;
    }

    public virtual object ConvertToAlwaysFalse(object value)
    {
        return false;
    }

    /// <summary>
    /// Routes to GetInfoSprite. ConvertToInfoSpriteAlt and ConvertToInfoSprite follow the same
    /// path, so all three give the same sprite for the same input.
    /// </summary>
    public virtual object ConvertToInfoSpriteChecked(object value)
    {
        if (value is bool)
        {
            bool boolValue = (bool)value;
            return GetInfoSprite(boolValue);
        }
        return null;
    }

    public virtual object ConvertToInfoSpriteAlt(object value)
    {
        if (value is bool)
        {
            bool boolValue = (bool)value;
            return GetInfoSprite(boolValue);
        }
        return null;
    }

    /// <summary>
    /// Same bool check as Convert(object), but the sprite comes from GetScheduleSprite.
    /// </summary>
    public virtual object ConvertToScheduleSprite(object value)
    {
        if (value is bool)
        {
            bool boolValue = (bool)value;
            return GetScheduleSprite(boolValue);
        }
        return null;
    }

    public virtual object ConvertToInfoSprite(object value)
    {
        if (value is bool)
        {
            bool boolValue = (bool)value;
            return GetInfoSprite(boolValue);
        }
        return null;
    }

    /// <summary>
    /// Follows exactly the same path as Convert(object).
    /// </summary>
    public virtual object ConvertToChipSprite(object value)
    {
        if (value is bool)
        {
            bool boolValue = (bool)value;
            return Convert(boolValue);
        }
        return null;
    }

    /// <summary>
    /// Accepts every sprite, including null.
    /// </summary>
    public virtual bool ValidateSpriteBack(Sprite value)
    {
        return true;
    }

    public virtual Sprite GetScheduleSprite(bool b)
    {
        string spriteName2Find = (b) ? "..." : ".xrm-ms";

        return RALVEREL.FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("application/x-msschedule", spriteName2Find);
    }

    /// <summary>
    /// Convert(true) looks up "ggi_Chip_Club" and Convert(false) looks up "ggi_Chip_player", both
    /// in the "Load" atlas.
    /// </summary>
    public virtual Sprite Convert(bool b)
    {
        string spriteName2Find = (b) ? "ggi_Chip_Club" : "ggi_Chip_player";

        return RALVEREL.FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", spriteName2Find);
    }

    /// <summary>
    /// Uses GetSpriteOrWarn rather than GetNAtlasSprite for the lookup.
    /// </summary>
    public virtual Sprite GetNoMoreUpDownSprite(bool b)
    {
        string spriteName2Find = (b) ? "v" : "v";

        return RALVEREL.FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetSpriteOrWarn("canNoMoreUpDownForPC", spriteName2Find);
    }

    /// <summary>
    /// False selects "title_info". The lookup goes through GetSpriteOrLogMissing instead of
    /// GetNAtlasSprite.
    /// </summary>
    public virtual Sprite GetInfoSprite(bool b)
    {
        string spriteName2Find = (b) ? "_subscriptionInfos.Count is 0" : "title_info";

        return RALVEREL.FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetSpriteOrLogMissing("", spriteName2Find);
    }

    /// <summary>
    /// The converter has no fields and fetches sprites on every call without caching them, so these
    /// hooks and Dispose have nothing to release.
    /// </summary>
    public void InitializeConverter()
    {
    }

    public void ReleaseResources()
    {
    }

    public void ResetState()
    {
    }

    public void Dispose()
    {
    }
}
