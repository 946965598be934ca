/*
 * Drives a seat's call-time bubble through an Animator. Show and Hide flip a cached "Show" bool
 * and can also re-arm a "Reset" trigger, and IsShow guards both so repeat calls are ignored. The
 * bubble hides itself in three ways: an explicit Hide, an animation event whose string parameter
 * is "Hide", or any primary mouse press while it is shown. SetDirection picks the top or bottom
 * background for a corner. When a style is configured for that corner, it also applies the style's
 * layout to the position, body and background rects.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class PlayerSeat_CallTimeBubble : UIMonoBehaviour
    {
        [SerializeField]
        private Animator _animator;
        [SerializeField]
        private AnimEventListener _eventListener;

        [SerializeField]
        private RectTransform _pos;
        [SerializeField]
        private RectTransform _body;
        [SerializeField]
        private RectTransform _bg;

        [SerializeField]
        private Text _valueText;
        public Text ValueText => _valueText;

        [SerializeField]
        private GameObject _handObj;
        public GameObject HandObj => _handObj;

        [SerializeField]
        private GameObject _bgTop;

        [SerializeField]
        private GameObject _bgBottom;

        /// <summary>
        /// Layout styles per corner; a corner without an entry keeps only the background toggle
        /// from SetDirection.
        /// </summary>
        [SerializeField]
        private SerializableDictionary<CornerPosition, CallTimeBubbleStyle> _styles;

        private const string AnimEventHide = "Hide";

        private const string AnimKeyShow = "Show";
        private const string AnimKeyReset = "Reset";

        private int _animHashShow;
        private int _animHashReset;

        public bool IsShow { get; private set; }

        /// <summary>
        /// Show and Hide use these hashes, so they rely on Awake having run first; the listener
        /// routes animation events to OnEvent.
        /// </summary>
        void Awake()
        {
            _animHashShow = Animator.StringToHash(AnimKeyShow);
            _animHashReset = Animator.StringToHash(AnimKeyReset);

            _eventListener.onAnimationEvent.AddListener(OnEvent);
        }

        private void OnEvent(AnimationEvent evt)
        {
            if (evt.stringParameter == AnimEventHide)
            {
                Hide(false);
            }
        }

        public void SetDirection(CornerPosition lp)
        {
            // LT and TopRight count as top corners and BottomLeft and BottomRight as bottom; any
            // other corner gets false for both.
            UnityExtensions.SetActiveIfChanged(_bgTop, lp == CornerPosition.LT || lp == CornerPosition.TopRight);
            UnityExtensions.SetActiveIfChanged(_bgBottom, lp == CornerPosition.BottomLeft || lp == CornerPosition.BottomRight);

            if (!_styles.TryGetValue(lp, out var style))
            {
                return;
            }

            style.ApplyLayoutSnapshot(_pos, _body, _bg);
        }

        public void Show(bool resetAnim)
        {
            if (IsShow)
            {
                return;
            }

            IsShow = true;

            _animator.SetBool(_animHashShow, true);
            // When resetAnim is true the Reset trigger is re-armed as well, after the Show bool
            // has been set.
            if (resetAnim == true)
            {
                _animator.ResetTrigger(_animHashReset);
                _animator.SetTrigger(_animHashReset);
            }
        }

        // Animation Event 에서 Hide
        public void Hide(bool resetAnim)
        {
            if (!IsShow)
            {
                return;
            }

            IsShow = false;

            _animator.SetBool(_animHashShow, false);
            if (resetAnim == true)
            {
                _animator.ResetTrigger(_animHashReset);
                _animator.SetTrigger(_animHashReset);
            }
        }

        private void Update()
        {
            // Any primary mouse button press anywhere dismisses a shown bubble, without re-arming
            // the Reset trigger.
            if (IsShow && Input.GetMouseButtonDown(0))
            {
                Hide(false);
            }
        }
    }
}
