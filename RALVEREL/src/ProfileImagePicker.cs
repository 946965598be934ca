/*
 * Lets the user pick an image file, loads it and runs it through an on-screen cropper before
 * handing the result to a caller's callback; it also captures screenshots and encodes textures to
 * JPG or PNG. Picking flows from PickImageFromGallery to LoadImageAndCrop to ShowCropperAsync,
 * which builds a CropContext whose OnCropCompleted fires the callback and whose ApplyResizePolicy
 * caps the output size. The target stored in _type by PickImageFromGallery is read later by the
 * cropper settings and the resize policy. The ProcessImage entry points skip that step and reuse
 * whatever target is already stored. Callback code 0 means a crop was made and -1 means cancelled
 * or rejected.
 */
using System;
using System.IO;
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Asynchronous;
using Crosstales.FB;
using UnityEngine;

public class ProfileImagePicker
{
    /// <summary>
    /// Values are powers of two, but the class compares them only by equality.
    /// </summary>
    public enum ImageTarget
    {
        none = 0,
        club_image = 1,
        club_image_direct_save = 2,
        user_avatar = 4,
        user_nft = 8,
    }

    /// <summary>
    /// Defaults to none; read when the cropper opens and again when it sizes its output.
    /// </summary>
    private ImageTarget _type;
    
    /// <summary>
    /// Square side cap, in pixels, for avatar crops and for any target other than the two club
    /// targets.
    /// </summary>
    private int _avatarSaveSize = 200;
    private int _clubSaveSize = 660;

    /// <summary>
    /// Defers the capture to CoroutineRunner.StartAfterFrame and awaits the shared AsyncResult; a
    /// capture failure is stored on it as an exception.
    /// </summary>
    public async UniTask<AsyncResult<Texture2D>> CaptureScreenshotAsync()
    {
        ProfileImagePicker.ScreenshotCapture capture = new ProfileImagePicker.ScreenshotCapture();
        capture.result = new AsyncResult<Texture2D>();
        CoroutineRunner.StartAfterFrame(new Action(capture.CaptureScreenshot));
        await capture.result;
        return capture.result;
    }
    
    public byte[] EncodeTexture(Texture2D texture, bool asJpg)
    {
        try
        {
            // Quality 100 is the top JPG setting; when direct encoding throws, for example for a
            // texture not marked readable, the same encoding is retried on a readable copy.
            return asJpg ? UnityEngine.ImageConversion.EncodeToJPG(texture, 100) : UnityEngine.ImageConversion.EncodeToPNG(texture);
        }
        catch (UnityException)
        {
            return this.EncodeTextureFromCopy(texture, asJpg);
        }
        catch (ArgumentException)
        {
            return this.EncodeTextureFromCopy(texture, asJpg);
        }
    }
    
    private byte[] EncodeTextureFromCopy(Texture2D texture, bool asJpg)
    {
        Texture2D texture2D = null;
        // The source is blitted into a temporary render target of the same size, then read back
        // into a new readable Texture2D.
        RenderTexture temporary = RenderTexture.GetTemporary(texture.width, texture.height);
        // Saved so the finally block can restore the caller's active render target.
        RenderTexture active = RenderTexture.active;
        try
        {
            Graphics.Blit(texture, temporary);
            RenderTexture.active = temporary;
            texture2D = new Texture2D(texture.width, texture.height, texture.format, false);
            // ReadPixels reads from RenderTexture.active, so the assignment above must come first.
            texture2D.ReadPixels(new Rect(0f, 0f, texture.width, texture.height), 0, 0, false);
            texture2D.Apply(false, false);
            texture2D.name = "GetTextureBytesFromCopy";
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogException(e);
            UnityEngine.Object.DestroyImmediate(texture2D);
            return null;
        }
        finally
        {
            // Runs whether or not the copy succeeded, so the temporary target is released and the
            // previous target restored in every case.
            RenderTexture.active = active;
            RenderTexture.ReleaseTemporary(temporary);
        }

        try
        {
            return asJpg ? UnityEngine.ImageConversion.EncodeToJPG(texture2D, 100) : UnityEngine.ImageConversion.EncodeToPNG(texture2D);
        }
        catch (Exception e2)
        {
            UnityEngine.Debug.LogException(e2);
            return null;
        }
        finally
        {
            // The copy is destroyed after encoding on success and failure alike; the caller's
            // texture is left alone.
            UnityEngine.Object.DestroyImmediate(texture2D);
        }
    }
    
    /// <summary>
    /// Path.GetExtension keeps the leading dot, matching the entries, and the comparison ignores
    /// case, so "photo.PNG" passes.
    /// </summary>
    private bool IsSupportedImageFile(string path)
    {
        string[] array = new string[]
        {
            ".jpg",
            ".jpeg",
            ".png",
            ".heic",
            ".heif"
        };
        string extension = Path.GetExtension(path);
        for (int i = 0; i < array.Length; i++)
        {
            if (extension.Equals(array[i], StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Both ProcessImage methods ignore name and go straight to the cropper with whatever target
    /// _type already holds.
    /// </summary>
    public void ProcessImageFireAndForget(int aspectMode, string name, Texture2D texture,
        ProfileImagePicker.ImagePickedHandler callback)
    {
        this.ShowCropperAsync(aspectMode, texture, callback).Forget();
    }

    public void ProcessImageFireAndForgetB(int aspectMode, string name, Texture2D texture,
        ProfileImagePicker.ImagePickedHandler callback)
    {
        this.ShowCropperAsync(aspectMode, texture, callback).Forget();
    }

    public void OnUploadCompleted(YesNoUnknown result, object data)
    {
    }

    public void PickImageFromGallery(ProfileImagePicker.ImageTarget target, int aspectMode,
        ProfileImagePicker.ImagePickedHandler callback)
    {
        // Any exception is logged and the callback is not called.
        try
        {
            // Stored before the dialog opens so the crop steps that follow see this target.
            this._type = target;
            ExtensionFilter[] array = new ExtensionFilter[]
            {
                new ExtensionFilter("Image Files", new string[]
                {
                    "jpg",
                    "jpeg",
                    "png",
                    "heic",
                    "heif"
                }),
                new ExtensionFilter("All Files", new string[]
                {
                    "*"
                })
            };
            // Opens a native single-file dialog in the user's Documents folder; a null or empty
            // result means no file was chosen, and nothing further happens.
            string text = FileBrowser.Instance.OpenSingleFile("Open File",
                Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "", array);
            if (!string.IsNullOrEmpty(text))
            {
                this.LoadImageAndCrop(aspectMode, text, callback);
            }
        }
        catch (Exception e)
        {
            Logger.LogException("DeviceGalleryImage", e);
        }
    }

    /// <summary>
    /// Uses the user id, or the user number when the id is empty, plus current UTC Unix seconds; id
    /// "abc" at 12345 seconds with "png" gives "bjr_abc_12345.png", and two calls in the same
    /// second give the same name.
    /// </summary>
    public string BuildBjrFileName(string extension)
    {
        string text = Singleton2<UserAccount>.Instance.GetUserId();
        if (string.IsNullOrEmpty(text))
        {
            text = Singleton2<UserAccount>.Instance.GetUserNo().ToString();
        }

        return string.Format("bjr_{0}_{1}.{2}", new object[]
        {
            text,
            GeneralExtensions.ToUnixSeconds(DateTime.UtcNow),
            extension
        });
    }

    public async UniTask<AsyncResult<Texture2D>> CaptureScreenshotTask()
    {
        ProfileImagePicker.ScreenshotCapture capture = new ProfileImagePicker.ScreenshotCapture();
        capture.result = new AsyncResult<Texture2D>();
        CoroutineRunner.StartAfterFrame(new Action(capture.CaptureScreenshot));
        await capture.result;
        return capture.result;
    }
    
    private async UniTaskVoid ShowCropperAsync(int aspectMode, Texture2D texture,
        ProfileImagePicker.ImagePickedHandler callback)
    {
        ProfileImagePicker.CropContext context = new ProfileImagePicker.CropContext();
        context.Callback = callback;
        context.Texture = texture;
        context.Owner = this;
        // Images under 128 pixels on either side are refused with a warning and callback code -1;
        // 128 is also the smallest selection the cropper allows.
        if (context.Texture.width >= 128 && context.Texture.height >= 128)
        {
            await UniTask.NextFrame();
            bool flag = false;
            // Only avatar crops use an oval selection.
            if (this._type == ProfileImagePicker.ImageTarget.user_avatar)
            {
                flag = true;
            }

            // aspectMode 1 fixes the selection to a 1:1 ratio; any other value fixes it to 1.03.
            ImageCropper.Instance.Show(context.Texture,
                new ImageCropper.CropResult(context.OnCropCompleted),
                new ImageCropper.Settings
                {
                    ovalSelection = flag,
                    autoZoomEnabled = true,
                    imageBackground = Color.clear,
                    visibleButtons = ImageCropper.Button.None,
                    selectionMinAspectRatio = aspectMode == 1 ? 1f : 1.03f,
                    selectionMaxAspectRatio = aspectMode == 1 ? 1f : 1.03f,
                    selectionMinSize = new Vector2(128f, 128f)
                }, new ImageCropper.ImageResizePolicy(context.ApplyResizePolicy));
        }
        else
        {
            Singleton2<PopupManager3>.Instance.OpenWithCallback(
                Singleton2<LocalizationManager>.Instance.Translate("msg_custom_avatar_size_limit"),
                MessageBoxKind.Warning, -1L);
            context.Callback(-1, string.Empty, null);
        }
    }
    
    private void LoadImageAndCrop(int aspectMode, string path,
        ProfileImagePicker.ImagePickedHandler callback)
    {
        // A null path, an unsupported extension or a failed load each end the pick without calling
        // the callback.
        if (path == null)
        {
            return;
        }

        if (!this.IsSupportedImageFile(path))
        {
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(
                Singleton2<LocalizationManager>.Instance.Translate("msg_img_format_error"),
                MessageBoxKind.Warning, -1L);
            return;
        }

        // A max size of 1024 scales larger images down on load.
        Texture2D imageAtPath = NativeGallery.LoadImageAtPath(path, 1024, true, false, false);
        if (imageAtPath == null)
        {
            return;
        }

        this.ShowCropperAsync(aspectMode, imageAtPath, callback).Forget();
    }

    private sealed class ScreenshotCapture
    {
        public AsyncResult<Texture2D> result;

        public ScreenshotCapture()
        {
        }

        internal void CaptureScreenshot()
        {
            try
            {
                // A supersize of 1 captures at the screen's own resolution.
                Texture2D texture2D = ScreenCapture.CaptureScreenshotAsTexture(1);
                this.result.SetResult(texture2D);
            }
            catch (Exception e)
            {
                Logger.LogError("DeviceGalleryImage+ScreenShotAsync", e.Message);
                this.result.SetException(e);
            }
        }
    }

    /// <summary>
    /// Carries the callback, the source texture and the owning picker into the cropper's delegates.
    /// </summary>
    private sealed class CropContext
    {
        public ProfileImagePicker.ImagePickedHandler Callback;
        public Texture2D Texture;
        public ProfileImagePicker Owner;

        internal void OnCropCompleted(bool result, Texture originalImage, Texture2D croppedImage)
        {
            if (result)
            {
                // Each successful crop takes the next temp index from ClubLobbyManager, giving
                // names like "3_club_temp_img" for any target.
                string arg = string.Format("{0}_club_temp_img", Singleton2<ClubLobbyManager>.Instance._upload_club_img_temp_idx++);
                if (this.Callback != null)
                {
                    this.Callback(0, arg, croppedImage);
                }
            }
            else
            {
                this.Callback(-1, string.Empty, null);
            }

            // The source texture is destroyed after either outcome, so a texture passed to the
            // ProcessImage methods must not be reused by the caller.
            UnityEngine.Object.Destroy(this.Texture);
        }
        
        /// <summary>
        /// Caps the crop to a square of the target's size only when the width exceeds it: an
        /// 800-wide avatar crop becomes 200 by 200, while a 150-wide one keeps its size; only width
        /// is compared.
        /// </summary>
        internal void ApplyResizePolicy(ref int width, ref int height)
        {
            int num = this.Owner._avatarSaveSize;
            if (ProfileImagePicker.ImageTarget.user_avatar == this.Owner._type)
            {
                num = this.Owner._avatarSaveSize;
            }
            else if (ProfileImagePicker.ImageTarget.club_image == this.Owner._type ||
                     ProfileImagePicker.ImageTarget.club_image_direct_save == this.Owner._type)
            {
                num = this.Owner._clubSaveSize;
            }

            if (num < width)
            {
                width = num;
                height = num;
            }
        }
    }

    public delegate void ImagePickedCallback(int resultCode, string name, Texture2D texture);

    public delegate void ImagePickedHandler(int resultCode, string name, Texture2D texture);
}
