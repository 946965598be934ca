// Stand-in for the image cropper (yasirkula ImageCropper): nobody can crop on this machine, so every crop ends cancelled.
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

    // The answer comes on the next frame, as when the user closed the cropper without cropping.
    public bool Show(Texture image, CropResult onCrop, Settings settings = null, ImageResizePolicy croppedImageResizePolicy = null)
    {
        if (image == null || onCrop == null)
        {
            return false;
        }
        UnityEngine.StandIn.Player.Post(() => onCrop(false, image, null));
        return true;
    }
}
