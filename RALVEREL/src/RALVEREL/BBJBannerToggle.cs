/*
 * Toggles a banner's show animation on each button click by flipping the Animator's Show bool from
 * its current value.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class BBJBannerToggle : UIMonoBehaviour
    {
        private const string AnimKeyShow = "Show";

        [SerializeField] private BBJBanner _banner;
        [SerializeField] private Button _button;
        [SerializeField] private Animator _animator;

        /// <summary>
        /// BBJ 뱃지나 사운드를 갱신하기 위해 외부에서 알아야 한다。
        /// </summary>
        public BBJBanner BBJBanner => _banner;

        private int _animHashShow;

        void Awake()
        {
            // The parameter hash is computed once here. Start runs after Awake, so the hash is
            // ready before the click listener is added.
            _animHashShow = Animator.StringToHash(AnimKeyShow);
        }

        void Start()
        {
            _button.onClick.AddListener(OnClick);
        }

        private void OnClick()
        {
            //효과。
            _animator.SetBool(_animHashShow, !_animator.GetBool(_animHashShow));
        }
    }
}
