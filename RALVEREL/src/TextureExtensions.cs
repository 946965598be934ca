/*
 * Helpers for Texture2D: JPEG encoding at quality 100, wrapping the texture in a centered
 * full-size Sprite, making a readable copy on the GPU for a caller's callback, and two-color
 * thresholding around the mean gray level. ProcessReadableCopy restores the previously active
 * RenderTexture and releases the temporary one in every case. It destroys the copy once the
 * callback returns, so the callback must not keep the texture it receives.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Texture2D 확장함수
/// </summary>
public static class TextureExtensions
{
    /// <summary>
    /// 이미지 바이너리 데이터로 변환
    /// </summary>
    public static byte[] ToJpgBytes(this Texture2D texture2D)
    {
        return texture2D.EncodeToJPG(100);
    }

    /// <summary>
    /// Sprite 로 변환
    /// </summary>
    public static Sprite ToSprite(this Texture2D texture2D)
    {
        return Sprite.Create(texture2D, new Rect(0.0f, 0.0f, texture2D.width, texture2D.height), new Vector2(0.5f, 0.5f));
    }

    /// <summary>
    /// Texture2D 을 byte 배열로 반환, texture2D 읽기가 안될때
    /// </summary>
    public static byte[] ProcessReadableCopy(this Texture2D texture, Func<Texture2D, byte[]> readTextureReturnValue)
    {
        Texture2D temp = null;
        // Blitting into a temporary RenderTexture lets ReadPixels capture textures that cannot be
        // read directly.
        RenderTexture rt = RenderTexture.GetTemporary(texture.width, texture.height);
        RenderTexture current = RenderTexture.active;
        try
        {
            Graphics.Blit(texture, rt);
            RenderTexture.active = rt;
            // RGBA32 without mipmaps, sized to match the source, is what ReadPixels fills below.
            temp = new Texture2D(texture.width, texture.height, TextureFormat.RGBA32, false);
            temp.ReadPixels(new Rect(0, 0, texture.width, texture.height), 0, 0, false);
            temp.Apply(false, false);
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
            UnityEngine.Object.DestroyImmediate(temp);
            return null;
        }
        finally
        {
            RenderTexture.active = current;
            RenderTexture.ReleaseTemporary(rt);
        }

        try
        {
            // Returns null if the callback throws; the copy is destroyed either way.
            return readTextureReturnValue(temp);
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            return null;
        }
        finally
        {
            UnityEngine.Object.DestroyImmediate(temp);
        }
    }

    /// <summary>
    /// 간이 흑백 이진화
    /// </summary>
    public static void ThresholdByAverageGray(this Texture2D texture2D, Color color, Color otherColor)
    {
        // GetPixels needs a CPU-readable texture.
        var colors = texture2D.GetPixels().Select(x => x.grayscale).ToArray();
        if (colors.Length == 0)
            return;
        var average = colors.Average();
        for (var x = 0; x < texture2D.width; x++)
            for (var y = 0; y < texture2D.height; y++)
            {
                // Strictly greater goes to otherColor; with grays 0.2, 0.4 and 0.9 the mean is
                // 0.5, so only 0.9 gets otherColor and a pixel exactly at the mean gets color.
                texture2D.SetPixel(x, y, texture2D.GetPixel(x, y).grayscale > average ? otherColor : color);
            }

        texture2D.Apply();
    }
}
