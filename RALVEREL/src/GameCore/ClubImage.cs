/*
 * Displays a club's cover or logo on a Unity Image and keeps it current. SetClubImage sends names
 * that the club lobby manager treats as basic logos to the address-based ImageLoader, prefixed
 * with "ggi_Big". Every other name goes to the club loader, which answers through Receive.
 * _clubImageName holds the most recent request, and both completion paths ignore results for any
 * other name, so a slow earlier load cannot replace a newer image. While enabled it handles
 * UpdateClubImage signals for its own _clubNo; disabling it unregisters and cancels pending club
 * requests.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{

	[RequireComponent(typeof(Image))]
	public class ClubImage : ImageCacheReceiver
	{
		[SerializeField] Image              _image       = null;
		private          TextureSprite      _spriteCache = null;
		private          Int32              _clubNo;
		private          String             _clubImageName;

		private void SetClubImageInternal(string spriteName)
		{
			if (false == UnityExtensions.IsValid(_image))
			{
				return;
			}

			// When the queue call returns true the object is hidden, and the completion callback
			// shows it again only if no other name was requested in the meantime.
			if (Singleton2<ImageLoader>.Instance.QueueSpriteForAddress(spriteName, _image, () =>
			    {
				    if (false == spriteName.Equals(_clubImageName))
				    {
					    return;
				    }

				    _image.enabled = true;
				    _image.gameObject.SetActive(true);
			    }, false))
			{
				_image.gameObject.SetActive(false);
			}
		}
		
		private void OnDisable()
		{
			EventRouter.Register(false, SignalNames.UpdateClubImage, new NamedSignal.SignalHandler(this.OnUpdateClubImage));
			Singleton2<LoaderManager>.Instance.Club.CancelRequestsFor(this);
		}
		
		public override void Receive(bool isSuccess, string spriteName, TextureSprite spriteCache)
		{
			if (false == UnityExtensions.IsValid(_image))
			{
				return;
			}

			if (false == spriteName.Equals(_clubImageName))
			{
				return;
			}
			
			if (false == _image.gameObject.activeSelf)
			{
				_image.gameObject.SetActive(true);
			}
			
			if(isSuccess)
			{
				_spriteCache = spriteCache;
				_image.sprite = _spriteCache.Value;
				_image.enabled = true;
			}
			else
			{
				// A failed club load falls back to the default cover through the address path; the
				// name is updated first so that path's name check accepts it.
				_clubImageName = "ggi_club_cover_Default_img";
				this.SetClubImageInternal(_clubImageName);
			}
		}

		public void SetClubImage(int clubNo, string imageName)
		{
			if (string.IsNullOrEmpty(imageName))
			{
				return;
			}
			
			_clubNo = clubNo;
			Singleton2<LoaderManager>.Instance.Club.CancelRequestsFor(this);

			if (false == UnityExtensions.IsValid(_image))
			{
				return;
			}
			
			if (false == Singleton2<ClubLobbyManager>.Instance.IsBasicClubLogo(imageName))
			{
				_clubImageName = imageName;
				_image.gameObject.SetActive(false);
				_spriteCache = null;
				Singleton2<LoaderManager>.Instance.Club.RequestImage(this, _clubImageName);
			}
			else
			{
				_clubImageName = "ggi_Big" + imageName;
				this.SetClubImageInternal(_clubImageName);
			}
		}

		private void OnUpdateClubImage(HSVariant2 data)
		{
			int clubNo = BundleExtensions.GetClubNo(data, 0);
			string imageName = data.GetText("name");
			if (_clubNo != clubNo)
			{
				return;
			}
			this.SetClubImage(clubNo, imageName);
		}
		
		private void OnEnable()
		{
			EventRouter.Register(true, SignalNames.UpdateClubImage, new NamedSignal.SignalHandler(this.OnUpdateClubImage));
		}

		private void Reset()
		{
			_image = GetComponent<Image>();
		}

		public void SetSprite(Sprite sprite)
		{
			_clubNo        = -1;
			_clubImageName = String.Empty;
			_spriteCache   = null;

			if (false == UnityExtensions.IsValid(_image))
			{
				return;
			}
			
			_image.sprite  = sprite;
			_image.enabled = UnityExtensions.IsValid(sprite);
		}
	}
}
