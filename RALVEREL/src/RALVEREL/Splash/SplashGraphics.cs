/*
 * Switches the splash camera, lights and raw image on through OnUseStart, and switches them off
 * once OnUseEnd brings the user count to zero. The camera renders into a texture that the raw
 * image shows. While the component is enabled, a coroutine checks once per second whether the raw
 * image's rect has changed, and if so it rebuilds the texture to match. The check is skipped while
 * nobody holds a reference or while the image is not yet awake.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Unity.Collections;


namespace RALVEREL.Splash
{
	public class SplashGraphics : MonoBehaviour
	{
		public Camera Cam => _splashCamera.Cam;

		[SerializeField] private SplashCamera _splashCamera;
		[SerializeField] private SplashLight[] _splashLights;
		[SerializeField] private SplashRawImage _splashRawImage;

		[ReadOnly]
		[SerializeField] private int _referenceCount;

		private List<IToggleSwitch> _graphics = new List<IToggleSwitch>();
		private RenderTextureHandle _splashRenderTexture;
		private WaitForSeconds _waitForSecondsCache = new WaitForSeconds(1f);
		private Vector2 _cachedRectSize;

		void Start()
		{
			Resize();
		}


		void OnDestroy()
		{
			if (_splashRenderTexture != null)
			{
				_splashRenderTexture.Dispose();
			}
		}


		private void OnEnable()
		{
			StartCoroutine(ReSizeWaitForSeconds());
		}


		private IEnumerator ReSizeWaitForSeconds()
		{
			// Unity stops this coroutine when the component is disabled, and OnEnable starts a
			// fresh one.
			while (enabled)
			{
				if (_referenceCount <= 0 || !_splashRawImage.Awaked)
				{
					yield return _waitForSecondsCache;
					continue;
				}

				// A resize happens only when the width or height changes by more than one unit.
				// Going from 1080x1920 to 1080x1921.5 triggers it, but going to 1080x1920.5 does
				// not.
				if (Mathf.Abs(_cachedRectSize.x - _splashRawImage.RectTransform.rect.width) > 1f ||
					Mathf.Abs(_cachedRectSize.y - _splashRawImage.RectTransform.rect.height) > 1f)
				{
					Resize();
				}
				yield return _waitForSecondsCache;
			}
		}


		private void On()
		{
			_splashCamera.On();
			foreach (SplashLight splashLight in _splashLights)
			{
				splashLight.On();
			}
			_splashRawImage.On();
		}


		private void Off()
		{
			_splashCamera.Off();
			foreach (SplashLight splashLight in _splashLights)
			{
				splashLight.Off();
			}
			_splashRawImage.Off();
		}


		public void OnUseStart()
		{
			_referenceCount++;

			On();
		}


		public void OnUseEnd()
		{
			// The count is clamped at zero, so an extra OnUseEnd cannot drive it negative.
			_referenceCount = Mathf.Max(0, _referenceCount - 1);
			if (_referenceCount > 0)
			{
				return;
			}

			Off();
		}


		private void Resize()
		{
			var rectSize = _splashRawImage.RectTransform.rect;
			_cachedRectSize.x = rectSize.width;
			_cachedRectSize.y = rectSize.height;

			// The old texture is disposed only after the camera and the image point to the new
			// one.
			var gap = _splashRenderTexture;
			// Sizes are truncated to integers, so a height of 1921.5 becomes 1921.
			_splashRenderTexture = new RenderTextureHandle((int)_cachedRectSize.x, (int)_cachedRectSize.y);

			_splashCamera.SetRenderTexture(_splashRenderTexture.RenderTarget);
			_splashRawImage.SetRenderTexture(_splashRenderTexture.RenderTarget);

			gap?.Dispose();
		}


		/// <summary> 즉시 결과 획득이 필요한 경우, 호출하여 어색함을 제거 </summary>
		public static SplashGraphics FindThis()
        {
            return FindObjectOfType<SplashGraphics>();
		}
    }
}
