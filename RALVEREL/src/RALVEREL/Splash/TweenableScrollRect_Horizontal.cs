/*
 * A horizontal scroll view whose two buttons tween the content to the left or right end, and which
 * hides each button once the view is near the end it points to. Awake wires both buttons and the
 * value-changed listener. Start pushes the current position through onValueChanged, so the buttons
 * have the right visibility before any scrolling. Dragging or disabling kills any running tween,
 * so a jump neither fights the user nor keeps running while inactive.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.Splash
{
    public class TweenableScrollRect_Horizontal : ScrollRect
    {
        [SerializeField] private Button buttonToLeft;
        [SerializeField] private Button buttonToRight;
        [SerializeField] private float buttonVisibleThreshold = .1f;

        protected override void Awake()
        {
            base.Awake();

            buttonToLeft.onClick.AddListener(JumpToLeft);
            buttonToRight.onClick.AddListener(JumpToRight);
            onValueChanged.AddListener(CheckToToggleButtonsVisible);
        }

        protected override void Start()
        {
            base.Start();
            onValueChanged?.Invoke(this.normalizedPosition);
        }

        public override void OnBeginDrag(UnityEngine.EventSystems.PointerEventData eventData)
        {
            base.OnBeginDrag(eventData);
            // Passing false stops the jump tween where it is instead of completing it, so the drag
            // takes over from the current position.
            this.DOKill(false);
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            this.DOKill();
        }

        /// <summary>
        /// With the default threshold 0.1, x = 0.05 hides the left button and shows the right one,
        /// x = 0.95 does the opposite, and anywhere from 0.1 to 0.9 shows both. The activeSelf
        /// checks avoid calling SetActive when nothing would change.
        /// </summary>
        private void CheckToToggleButtonsVisible(Vector2 pos)
        {
            if (pos.x < buttonVisibleThreshold)   // pos.x : 0 ~ 1
            {
                if (buttonToLeft.gameObject.activeSelf)
                {
                    buttonToLeft.gameObject.SetActive(false);
                }
            }
            else
            {
                if (!buttonToLeft.gameObject.activeSelf)
                {
                    buttonToLeft.gameObject.SetActive(true);
                }
            }
            
            if (pos.x > 1f - buttonVisibleThreshold)
            {
                if (buttonToRight.gameObject.activeSelf)
                {
                    buttonToRight.gameObject.SetActive(false);
                }
            }
            else
            {
                if (!buttonToRight.gameObject.activeSelf)
                {
                    buttonToRight.gameObject.SetActive(true);
                }
            }
        }

        /// <summary>
        /// Each jump tweens to one end over 0.2 seconds, without snapping.
        /// </summary>
        private void JumpToLeft() => this.DOHorizontalNormalizedPos(0f, .2f, false);

        private void JumpToRight() => this.DOHorizontalNormalizedPos(1f, .2f, false);
    }
}
