// Stand-in for NativeGallery (yasirkula): images load from files; a desktop has no gallery to save to and no video thumbnails.
using System;
using System.IO;
using UnityEngine;

public static class NativeGallery
{
    /// <summary>
    /// The library's Permission also has ShouldAsk; here a call can only answer Denied or Granted.
    /// </summary>
    public enum Permission
    {
        Denied,
        Granted
    }

    public static Texture2D LoadImageAtPath(string imagePath, int maxSize = -1, bool markTextureNonReadable = true, bool generateMipmaps = true, bool linearColorSpace = false)
    {
        if (string.IsNullOrEmpty(imagePath))
        {
            throw new ArgumentException("Parameter 'imagePath' is null or empty!");
        }
        if (!File.Exists(imagePath))
        {
            throw new FileNotFoundException("File not found at " + imagePath);
        }

        Texture2D image = new Texture2D(2, 2, TextureFormat.RGBA32, generateMipmaps, linearColorSpace);
        if (!ImageConversion.LoadImage(image, File.ReadAllBytes(imagePath), false))
        {
            UnityEngine.Object.DestroyImmediate(image);
            return null;
        }

        if (maxSize > 0 && (image.width > maxSize || image.height > maxSize))
        {
            float scale = (float)maxSize / Math.Max(image.width, image.height);
            Texture2D scaled = new Texture2D(Math.Max(1, (int)(image.width * scale)), Math.Max(1, (int)(image.height * scale)), TextureFormat.RGBA32, generateMipmaps, linearColorSpace);
            for (int y = 0; y < scaled.height; y++)
            {
                for (int x = 0; x < scaled.width; x++)
                {
                    scaled.SetPixel(x, y, image.GetPixelBilinear((float)x / scaled.width, (float)y / scaled.height));
                }
            }
            scaled.Apply();
            UnityEngine.Object.DestroyImmediate(image);
            image = scaled;
        }

        image.name = Path.GetFileNameWithoutExtension(imagePath);
        image.Apply(false, markTextureNonReadable);
        return image;
    }

    // No video decoder on this machine.
    public static Texture2D GetVideoThumbnail(string videoPath, int maxSize = -1, double captureTimeInSeconds = -1.0, bool markTextureNonReadable = true, bool generateMipmaps = true, bool linearColorSpace = false)
    {
        return null;
    }

    // No gallery on this machine: nothing is saved.
    public static Permission SaveImageToGallery(Texture2D image, string album, string filename)
    {
        return Permission.Denied;
    }
}

namespace NativeGalleryNamespace
{
    // The library's own namespace, which the game imports.
    internal static class NamespaceHolder
    {
    }
}
