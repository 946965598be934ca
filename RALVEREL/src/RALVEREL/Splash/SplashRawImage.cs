/*
 * Drives a RawImage that stays invisible until a render texture is handed to it. Awake sets the
 * image color to clear. Each texture-setting method does the same two steps: it assigns the
 * texture and sets the color to white, which shows the texture untinted. The rect transform
 * accessors all return the RawImage's own rectTransform, for callers that need to size or place
 * the target.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.Splash
{
    /// <summary>
    /// RequireComponent makes Unity add a RawImage to the GameObject, so the component this graphic
    /// works on is present.
    /// </summary>
    [RequireComponent(typeof(RawImage))]
    public class SplashRawImage : SplashGraphic<RawImage>, IRenderTextureTarget
    {
        public void SetRenderTexture(RenderTexture renderTexture)
        {
            _component.texture = renderTexture;
            // White leaves the texture's colors unchanged and undoes the clear color set in Awake.
            _component.color = Color.white;
        }

        public void ApplyRenderTexture(RenderTexture renderTexture) {
            _component.texture = renderTexture;
            _component.color = Color.white;
        }

        protected override void Awake() {
            base.Awake();

            // A clear color hides the image, so nothing is drawn before a render texture arrives.
            this._component.color = Color.clear;
        }

        public void ShowRenderTexture(RenderTexture renderTexture) {
            _component.texture = renderTexture;
            _component.color = Color.white;
        }

        /// <summary>
        /// Same rectTransform as the RectTransform property and GetGraphicRectTransform.
        /// </summary>
        public RectTransform GetHostRectTransform() { return _component.rectTransform; }

        public void DisplayRenderTexture(RenderTexture renderTexture) {
            _component.texture = renderTexture;
            _component.color = Color.white;
        }

        public RectTransform GetGraphicRectTransform() { return _component.rectTransform; }

        public void AssignRenderTexture(RenderTexture renderTexture) {
            _component.texture = renderTexture;
            _component.color = Color.white;
        }

        public void BindRenderTexture(RenderTexture renderTexture) {
            _component.texture = renderTexture;
            _component.color = Color.white;
        }

        public RectTransform RectTransform => _component.rectTransform;
        public void ResetRenderTexture(RenderTexture renderTexture) {
            _component.texture = renderTexture;
            _component.color = Color.white;
        }
    }
}
