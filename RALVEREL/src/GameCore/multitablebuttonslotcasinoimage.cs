/*
 * Shows a remotely loaded casino image on a multi-table button. Setting Url cancels earlier
 * requests, starts a spinning loader and asks the SlotCasino loader for the image. The loader
 * later calls Receive, which hides the spinner and either shows the sprite centered at native size
 * or shows the failure text. TextsWrapper passes one color or text to several Text components at
 * once.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace RALVEREL {
	[Serializable]
	public class TextsWrapper : SerializedObjectsWrapper<Text> {
		/// <summary>
		/// The getter returns the first wrapped Text's color, or clear when none are wrapped. The
		/// setter applies the value to every wrapped Text.
		/// </summary>
		public Color color {
			get {
				foreach (var data in _values) {
					return data.color;
				}
				return Color.clear;
			}
			set {
				foreach (var data in _values) {
					data.color = value;
				}
			}
		}
		/// <summary>
		/// Reads from the first wrapped Text, or returns an empty string when there is none. Writes
		/// go to all of them.
		/// </summary>
		public string text {
			get {
				foreach (var data in _values) {
					return data.text;
				}
				return string.Empty;
			}
			set {
				foreach (var data in _values) {
					data.text = value;
				}
			}
		}
	}
	public class MultiTableButtonSlotCasinoImage : ImageCacheReceiver {
		[SerializeField]
		private RectTransform _loading;

		[SerializeField]
		private Image _image;

		[SerializeField]
		private Text _loadFailedText;

		private string _url;

		/// <summary>
		/// Holds the received sprite while it is shown. It is reset to null whenever a new Url is
		/// requested.
		/// </summary>
		private TextureSprite _spriteCache;
		private void HideLoading() {
			if (!_loading.gameObject.activeSelf) {
				return;
			}
			_loading.DOKill();
			_loading.gameObject.SetActive(false);
		}
		private void OnDisable() {
			Singleton2<LoaderManager>.Instance.SlotCasino.CancelRequestsFor(this);
		}
		public override void Receive(bool success, string url, TextureSprite sprite) {
			HideLoading();
			// A reply whose url differs from the one last requested is stale and is handled like a
			// failure, so a late answer cannot replace the current image.
			if (!UnityExtensions.IsValid(_image) || !url.Equals(_url) || !success) {
				_image.color = UnityEngine.Color.clear;
				UnityExtensions.SetActiveIfChanged(_loadFailedText.gameObject, true);
				return;
			}
			_spriteCache = sprite;
			_image.color = UnityEngine.Color.white;
			_image.sprite = _spriteCache.Value;
			_image.SetNativeSize();
			// Putting both anchors at the center keeps the native-size image centered in its
			// parent.
			_image.rectTransform.anchorMin = Vector2.one * 0.5f;
			_image.rectTransform.anchorMax = Vector2.one * 0.5f;
		}
		private void Awake() {
			_image.color = UnityEngine.Color.clear;
			HideLoading();
			UnityExtensions.SetActiveIfChanged(_loadFailedText.gameObject, false);
		}
		public string Url {
			get {
				return _url;
			}
			set {
				_image.color = UnityEngine.Color.clear;
				if (string.IsNullOrEmpty(value)) {
					HideLoading();
					UnityExtensions.SetActiveIfChanged(_loadFailedText.gameObject, true);
					return;
				}
				UnityExtensions.SetActiveIfChanged(_loadFailedText.gameObject, false);
				// Cancels any pending request before issuing a new one, so only the latest Url
				// gets an answer.
				Singleton2<LoaderManager>.Instance.SlotCasino.CancelRequestsFor(this);
				if (!UnityExtensions.IsValid(_image)) {
					HideLoading();
					return;
				}
				ShowLoading();
				_url = value;
				_spriteCache = null;
				Singleton2<LoaderManager>.Instance.SlotCasino.RequestImage(this, _url);
			}
		}
		private void ShowLoading() {
			if (_loading.gameObject.activeSelf) {
				return;
			}
			_loading.DOKill();
			_loading.gameObject.SetActive(true);
			_loading.localRotation = Quaternion.identity;
			// Turns one full 360° every second, looping forever (-1) at constant speed. DOKill in
			// HideLoading stops it.
			_loading.DOLocalRotate(new Vector3(0f, 0f, 360f), 1f, RotateMode.FastBeyond360).SetLoops(-1).SetEase(Ease.Linear);
		}
	}
}
