/*
 * Shows a remotely loaded sprite in a lobby Image, requesting it through the shared SlotCasino
 * loader and keeping only the reply that matches. Setting Url, or calling any of the four SetUrl
 * and Register methods, runs the same steps. Null or empty input is ignored. Otherwise the steps
 * cancel this receiver's pending requests, stop if the Image is not valid, store the URL, clear
 * the cached sprite and request the new image. Receive applies a sprite only while the Image is
 * valid, the URL matches the current one and isServer is true. Disabling the component cancels
 * pending requests.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL {
	public class SlotCasinoLobbyImage : ImageCacheReceiver {
		[SerializeField] private Image _image;
		private string _url;
		private TextureSprite _spriteCache;

		public string Url {
			get { return _url; }
			set {
				if (!string.IsNullOrEmpty(value)) {
					// Cancelling comes before the validity check, so an earlier request is dropped
					// even when no new request is made.
					Singleton2<LoaderManager>.Instance.SlotCasino.CancelRequestsFor(this);
					if (!UnityExtensions.IsValid(_image))
						return;

					_url = value;
					_spriteCache = null;
					Singleton2<LoaderManager>.Instance.SlotCasino.RequestImage(this, _url);
				}
			}
		}

		public void RegisterUrlInCache(string url) {
			if (!string.IsNullOrEmpty(url)) {
				Singleton2<LoaderManager>.Instance.SlotCasino.CancelRequestsFor(this);
				if (!UnityExtensions.IsValid(_image))
					return;

				_url = url;
				_spriteCache = null;
				Singleton2<LoaderManager>.Instance.SlotCasino.RequestImage(this, _url);
			}
		}

		public void SetUrlInSlotCasino(string url) {
			if (!string.IsNullOrEmpty(url)) {
				Singleton2<LoaderManager>.Instance.SlotCasino.CancelRequestsFor(this);
				if (!UnityExtensions.IsValid(_image))
					return;

				_url = url;
				_spriteCache = null;
				Singleton2<LoaderManager>.Instance.SlotCasino.RequestImage(this, _url);
			}
		}

		public void SetUrlOnCacheManager(string url) {
			if (!string.IsNullOrEmpty(url)) {
				Singleton2<LoaderManager>.Instance.SlotCasino.CancelRequestsFor(this);
				if (!UnityExtensions.IsValid(_image))
					return;

				_url = url;
				_spriteCache = null;
				Singleton2<LoaderManager>.Instance.SlotCasino.RequestImage(this, _url);
			}
		}

		public void SetUrlInSlotCasinoCache(string url) {
			if (!string.IsNullOrEmpty(url)) {
				Singleton2<LoaderManager>.Instance.SlotCasino.CancelRequestsFor(this);
				if (!UnityExtensions.IsValid(_image))
					return;

				_url = url;
				_spriteCache = null;
				Singleton2<LoaderManager>.Instance.SlotCasino.RequestImage(this, _url);
			}
		}

		public string GetUrl() {
			return _url;
		}

		public string GetUrlValue() {
			return _url;
		}

		public string GetUrlFromCache() {
			return _url;
		}

		public override void Receive(bool isServer, string requestUrl, TextureSprite sprite) {
			// A late reply for an earlier URL fails this comparison and is ignored, so it cannot
			// replace the image of the newer request.
			if (!UnityExtensions.IsValid(_image) || !requestUrl.Equals((_url))) {
				return;
			}

			if (!isServer) {
				return;
			}

			_spriteCache = sprite;
			_image.sprite = _spriteCache.Value;
		}

		private void OnDisable() {
			Singleton2<LoaderManager>.Instance.SlotCasino.CancelRequestsFor(this);
		}
	}
}
