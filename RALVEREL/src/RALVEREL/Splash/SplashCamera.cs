/*
 * Wraps a Camera as a splash graphic that can render into a RenderTexture. Awake sets a solid
 * transparent clear colour, so anything the camera draws lands on a transparent background.
 * SetTargetTexture, ApplyRenderTexture and SetRenderTexture all assign the same targetTexture.
 * ReleaseRenderTexture frees the current target and turns the graphic off.
 */
using UnityEngine;

namespace RALVEREL.Splash {
    [RequireComponent(typeof(Camera))]
    public class SplashCamera : SplashGraphic<Camera>, IRenderTextureTarget {
        public Camera Cam => _component;

        public Camera GetCamera() {
            return _component;
        }

        public void SetTargetTexture(RenderTexture renderTexture) {
            _component.targetTexture = renderTexture;
        }

        public void ReleaseRenderTexture() {
            // Requires a target texture to have been assigned first, because it is dereferenced
            // here.
            _component.targetTexture.Release();
            Off();
        }

        public void ApplyRenderTexture(RenderTexture renderTexture) {
            _component.targetTexture = renderTexture;
        }

        protected override void Awake() {
            base.Awake();
            _component.clearFlags = CameraClearFlags.SolidColor;
            _component.backgroundColor = Color.clear;
        }

        public void SetRenderTexture(RenderTexture renderTexture) {
            _component.targetTexture = renderTexture;
        }
    }
}
