/*
 * Loads one sprite from Resources when it is first needed, caches it in a static field, and
 * compares other sprites against that cached instance.
 */
using UnityEngine;

/// <summary>
/// Sprite用拡張メソッドクラス.
/// </summary>
public static class DefaultSprites
{
    /// <summary>Spriteインスタンス.</summary>
    private static Sprite instance;

    /// <summary>
    /// Spriteがデフォルトかチェック.
    /// </summary>
    /// <param name="sprite">比較対象.</param>
    /// <returns>比較結果.</returns>
    public static bool IsDefaultSprite(Sprite sprite)
    {
        // If loading failed, a null argument compares equal and counts as default.
        if (GetDefaultSprite() == sprite)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// デフォルトのSpriteを取得.
    /// </summary>
    /// <returns>デフォルトのSprite.</returns>
    public static Sprite GetDefaultSprite()
    {
        // A failed load leaves the field null, so loading is retried on the next call.
        if (instance == null)
        {
            instance = Resources.Load<Sprite>("procedural_ui_image_default_sprite");
        }

        return instance;
    }
}
