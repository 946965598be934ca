/*
 * Holds a QR code texture together with a sprite that the constructor builds from it once. Every
 * getter returns one of those same two objects. EncodeTexture hands the texture to an encoder
 * supplied by the caller.
 */
using System;
using UnityEngine;

public class QrCodeData
{
    // QRコード画像
    public Texture2D FetchTexture() { return Texture; } 
    public Texture2D ReadTexture() { return Texture; }
    public Texture2D PeekTexture() { return Texture; }
    
    public Texture2D GetTexture() { return Texture; }
    
    public Sprite ReadSprite() { return Sprite; }
    public Sprite FetchSprite() { return Sprite; }
    public Sprite GetSprite() { return Sprite; }
    
    public byte[] EncodeTexture(Func<Texture2D, byte[]> encoder)
    {
        // If the encoder throws UnityException or ArgumentException, the same encoder is passed
        // again to TextureExtensions.ProcessReadableCopy with this texture. Any other exception
        // propagates to the caller.
        try
        {
            return encoder(Texture);
        }
        catch (UnityException)
        {
            return TextureExtensions.ProcessReadableCopy(Texture, encoder);
        }
        catch (ArgumentException)
        {
            return TextureExtensions.ProcessReadableCopy(Texture, encoder);
        }
    }
    
    /// <summary>
    /// Spriteを公開するプロパティ
    /// setはprivate
    /// </summary>
    public Sprite Sprite { get; private set; }

    /// <summary>
    /// QRCode画像
    /// Texture2Dをプロパティとして公開
    /// </summary>
    public Texture2D Texture { get; private set; }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="tex2D">QRCode画像</param>
    public QrCodeData(Texture2D tex2D)
    {
        Texture = tex2D;
        Sprite = TextureExtensions.ToSprite(tex2D);
    }
}
