/*
 * Popup base that can be closed by the dim button or by a LeanSnap swipe, and that can add top
 * spacing. Start wires whichever of these are assigned. ShowPopup plays the show sound and, on the
 * desktop client, sets the open animation's target scale to 0.65. OnClickClose plays the click
 * sound; when a snap is assigned it does not close directly, and the close then comes from the
 * move-ended listener added in Start.
 */
using Lean.Gui;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public abstract class CenterHorizonPopupMonoBehaviour : CenterPopupMonoBehaviour
    {
        [SerializeField]
        private LeanSnap _leanSnap;

        [SerializeField]
        private Button _dimButton;

        [SerializeField]
        private bool _isTopEmpty = true;

        protected override void Start()
        {
            base.Start();

            // Each hookup is optional, so a prefab without a dim button or snap still starts;
            // Start must run before either close path works.
            if (UnityExtensions.IsValid(_dimButton))
            {
                _dimButton.onClick.AddListener(this.OnClickClose);
            }

            if (UnityExtensions.IsValid(_leanSnap))
            {
                _leanSnap.OnMoveEnded.AddListener(SettingsAccountDeletionPopupOnMoveEnded);
            }

            // Top spacing is applied only when the flag is left true and an AutoTopSpace sits on
            // the same object.
            if (_isTopEmpty && transform.TryGetComponent<AutoTopSpace>(out var space))
            {
                space.TrySpacing(VisibilityMode.Always);
            }
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();

            SoundService.SoundEvent soundType = SoundService.SoundEvent.show_popup;
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(soundType, -1L);

            if (AppEnvironment.IsDesktopGameClient())
            {
                var bounce = transform.GetComponent<PopupOpenAnimator>();
                if (bounce != null)
                {
                    bounce.SetTargetScale(0.65f);
                }
            }

            return true;
        }

        /// <summary>
        /// Any snap move end closes the popup, whatever the Vector2Int position, so every finished
        /// swipe dismisses it.
        /// </summary>
        private void SettingsAccountDeletionPopupOnMoveEnded(Vector2Int arg0)
        {
            this.ClosePopup(false);
        }

        public override void OnClickClose()
        {
            SoundService.SoundEvent soundType = SoundService.SoundEvent.buttun_click;
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(soundType, -1L);

            if (_leanSnap != null)
            {
                _leanSnap.OnSwipeEnd();
            }
            else
            {
                this.ClosePopup(false);
            }
        }
    }
}
