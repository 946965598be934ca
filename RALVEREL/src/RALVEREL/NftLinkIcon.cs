/*
 * Wallet icon that shows an image received by URL and drives an Animator. An integer parameter
 * switches between idle (0) and connecting (1), and a trigger plays a completion animation.
 * SetWallet stores the wallet's imageUrl and makes the Image visible without fetching anything,
 * and Receive applies a later result only if it succeeded and matches that URL. OnDisable unlinks
 * the icon from WebImageManager.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class NftLinkIcon : ImageCacheReceiver
    {
        private const int StateIdle = 0;
        private const int StateConnecting = 1;

        private int _animHashAwake;
        private int _animHashCompleted;

        private string _imageUrl;

        [SerializeField] private Image _image;
        [SerializeField] private Animator _animator;

        [SerializeField] private Sprite _spriteCoinbase;

        private TextureSprite _spriteCache;

        public void AnimStop()
        {
            _animator.SetInteger(_animHashAwake, StateIdle);
        }

        private void Awake()
        {
            // The hashes are computed here in Awake, so animation calls made before Awake would
            // use the default 0 for both.
            _animHashAwake = Animator.StringToHash("State");
            _animHashCompleted = Animator.StringToHash("Completed");
        }

        private void Reset()
        {
            // Unity calls Reset in the editor when the component is added or reset, which fills
            // _image from the same GameObject.
            _image = GetComponent<Image>();
        }

        public void StartConnectingAnim()
        {
            _animator.SetInteger(_animHashAwake, StateConnecting);
        }

        public void AnimConnecting()
        {
            _animator.SetInteger(_animHashAwake, StateConnecting);
        }

        public void AnimCompleted()
        {
            _animator.SetTrigger(_animHashCompleted);
        }

        public void PlayCompletedAnim()
        {
            _animator.SetTrigger(_animHashCompleted);
        }

        public void FireCompletedTrigger()
        {
            _animator.SetTrigger(_animHashCompleted);
        }

        public void ResetAnimState()
        {
            _animator.SetInteger(_animHashAwake, StateIdle);
        }

        public void SetWallet(AppLinkInfo wallet)
        {
            if (wallet == null || !UnityExtensions.IsValid(_image))
            {
                return;
            }

            _imageUrl = wallet.imageUrl;

            // Init State
            _image.gameObject.SetActive(true);
            _image.enabled = true;
            _spriteCache = null;
        }

        private void OnDisable()
        {
            FSMonoSingleton<WebImageManager>.Instance.UnlinkReceiver(this);
        }

        public override void Receive(bool succeeded, string imageUrl, TextureSprite value)
        {
            if (!succeeded)
            {
                return;
            }

            // Until SetWallet has run, _imageUrl is null and no URL matches, so every result is
            // dropped.
            if (!imageUrl.Equals(_imageUrl))
            {
                return;
            }

            if (!UnityExtensions.IsValid(_image))
            {
                return;
            }

            // Reactivates the image's GameObject if it was hidden after SetWallet, then shows the
            // new sprite.
            if (!_image.gameObject.activeSelf)
            {
                _image.gameObject.SetActive(true);
            }

            _image.enabled = true;
            _spriteCache = value;
            _image.sprite = _spriteCache.Value;
        }
    }
}
