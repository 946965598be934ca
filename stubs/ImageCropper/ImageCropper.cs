// Stand-in for the image cropper (yasirkula ImageCropper): the user takes the cropper's first selection, the largest centred
// area of the allowed aspect ratio; an image below the minimum selection size is cancelled.
using System;
using UnityEngine;

public class ImageCropper
{
    [Flags]
    public enum Button
    {
        None = 0
    }

    public delegate void CropResult(bool result, Texture originalImage, Texture2D croppedImage);

    public delegate void ImageResizePolicy(ref int width, ref int height);

    public class Settings
    {
        public bool ovalSelection;
        public bool autoZoomEnabled = true;
        public Color imageBackground = Color.black;
        public Button visibleButtons;
        public float selectionMinAspectRatio;
        public float selectionMaxAspectRatio;
        public Vector2 selectionMinSize;
    }

    public static ImageCropper Instance { get; } = new ImageCropper();

    // The answer comes on the next frame, as when the user pressed crop on the first selection.
    public bool Show(Texture image, CropResult onCrop, Settings settings = null, ImageResizePolicy croppedImageResizePolicy = null)
    {
        if (image == null || onCrop == null)
        {
            return false;
        }
        settings = settings ?? new Settings();
        Texture2D cropped = Crop(image as Texture2D, settings, croppedImageResizePolicy);
        UnityEngine.StandIn.Player.Post(() => onCrop(cropped != null, image, cropped));
        return true;
    }

    private static Texture2D Crop(Texture2D source, Settings settings, ImageResizePolicy resize)
    {
        if (source == null)
        {
            return null;
        }
        float aspect = (float)source.width / source.height;
        if (settings.selectionMaxAspectRatio > 0f)
        {
            aspect = Mathf.Clamp(aspect, settings.selectionMinAspectRatio, settings.selectionMaxAspectRatio);
        }
        int w = Math.Min(source.width, (int)(source.height * aspect));
        int h = Math.Min(source.height, (int)(w / aspect));
        if (w < settings.selectionMinSize.x || h < settings.selectionMinSize.y)
        {
            return null;
        }
        int outW = w, outH = h;
        resize?.Invoke(ref outW, ref outH);
        Texture2D result = new Texture2D(outW, outH);
        int x0 = (source.width - w) / 2, y0 = (source.height - h) / 2;
        for (int y = 0; y < outH; y++)
        {
            for (int x = 0; x < outW; x++)
            {
                result.SetPixel(x, y, source.GetPixel(x0 + x * w / outW, y0 + y * h / outH));
            }
        }
        result.Apply();
        return result;
    }
}
