/*
 * Wraps a texture in a sprite named after it and can check that both the sprite and its texture
 * still exist.
 */
using UnityEngine;

public class TextureSprite
{
    private const string NameFormat = "Sprite_{0}";

    private Sprite _sprite;
    public Sprite Value { get => _sprite; }

    public TextureSprite(Texture2D texture2D)
    {
        // The rect covers the whole texture, and the pivot (0.5, 0.5) places the origin at its
        // center.
        _sprite = Sprite.Create(texture2D, new Rect(0f, 0f, texture2D.width, texture2D.height),
            new Vector2(0.5f, 0.5f));
        _sprite.name = string.Format(NameFormat, texture2D.name);
    }

    public bool IsSpriteValid()
    {
        return UnityExtensions.IsValid(_sprite) && UnityExtensions.IsValid(_sprite.texture);
    }
}
