/*
 * Gives popups a shared base that plays a popup sound when shown and, on desktop clients, sets the
 * open animator's target scale to 0.65. A click on the dim area plays a click sound, then either
 * ends a swipe on the LeanSnap or closes the popup. Closing and confirming fire the cancel and
 * confirm buttons' onClick events, so whatever is bound to those buttons runs. Reset fills unset
 * button fields from fixed child paths when the component is reset in the editor.
 */
using RALVEREL;
using Lean.Gui;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// Center 방향으로 열리는 Popup
    /// </summary>
    public abstract class CenterPopup<T> : PopupBase<T> where T : PanelViewModel
    {
        [SerializeField]
        private LeanSnap   _leanSnap;

        [SerializeField]
        private Button   _dimButton;

        [SerializeField]
        protected Button   _cancelButton;

        [SerializeField]
        protected Button   _confirmButton;

        /// <summary>
        /// When true (the default), Start asks an AutoTopSpace on the same object, if one exists,
        /// to apply spacing in Always mode.
        /// </summary>
        [SerializeField] private bool _isTopEmpty = true;

        public override bool ShowPopup()
        {
            base.ShowPopup();
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);

            if (AppEnvironment.IsDesktopGameClient())
            {
                var openAnimator = transform.GetComponent<PopupOpenAnimator>();
                // The animator is optional; without it no scale is set here.
                if (openAnimator != null)
                    openAnimator.SetTargetScale(0.65f);
            }
            // Returns true whatever the base call returned.
            return true;
        }
        
        protected override void Start()
        {
            base.Start();

            if (_isTopEmpty)
            {
                if (TryGetComponent<AutoTopSpace>(out var space))
                {
                    space.TrySpacing(VisibilityMode.Always);
                }
            }
        }

        protected void HandleDimClick(object sender, Loxodon.Framework.Interactivity.InteractionEventArgs e)
        {
            // Clicks on an inactive popup are ignored, so no sound plays and nothing closes.
            if (gameObject.activeSelf == false)
                return;

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            // With a valid LeanSnap the click only ends its swipe and returns; the popup closes
            // here only when no LeanSnap is set.
            if (UnityExtensions.IsValid(_leanSnap))
            {
                _leanSnap.OnSwipeEnd();
                return;
            }
            ClosePopup(false);
        }
        
        
        public override void OnClickClose()
        {
            // Closing goes through the cancel button's onClick, so its listeners run;
            // _cancelButton must be assigned.
            _cancelButton.onClick.Invoke();
        }

        protected virtual void Reset()
        {
            // Each lookup runs only for an unset field and expects that child path to exist under
            // this transform.
            if (UnityExtensions.IsNull(_cancelButton))
                _cancelButton = transform.Find("Panel/Btn_Area/Btn_Cancel").GetComponent<Button>();
            if (UnityExtensions.IsNull(_confirmButton))
                _confirmButton = transform.Find("Panel/Btn_Area/Btn_Confirm").GetComponent<Button>();
        }
        protected virtual void ClickConfirm()
        {
            // Confirming fires the confirm button's onClick, just as closing fires the cancel
            // button's.
            _confirmButton.onClick.Invoke();
        }
    }
}
