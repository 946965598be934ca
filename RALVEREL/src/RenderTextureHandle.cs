using UnityEngine;
using UnityEngine.UI;
using RenderTexture = UnityEngine.RenderTexture;
using Object = UnityEngine.Object;
using System;

public class RenderTextureHandle:IDisposable
{
    public RenderTexture RenderTarget;

    public void ReleaseTarget()
    {
        RenderTarget.Release();
        RenderTarget.DiscardContents();
        RenderTarget = null;
    }
    public RenderTextureHandle(int width, int height)
    {
        // Creates the texture with a 16-bit depth buffer, 32-bit ARGB colour and no mipmaps. Point
        // filtering samples the nearest texel without blending, and Clamp stretches edge pixels
        // rather than repeating the image.
        var texture = new RenderTexture(width, height, 16, RenderTextureFormat.ARGB32)
        {
            filterMode = FilterMode.Point,
            wrapMode = TextureWrapMode.Clamp,
            dimension = UnityEngine.Rendering.TextureDimension.Tex2D,
            useMipMap = false,
            autoGenerateMips = false,
        };
        RenderTarget = texture;
    }

    /// <summary>
    /// Does the same steps as ReleaseTarget, so the handle can also be released through a using
    /// block.
    /// </summary>
    public void Dispose()
    {
        RenderTarget.Release();
        RenderTarget.DiscardContents();
        RenderTarget = null;
    }
}
