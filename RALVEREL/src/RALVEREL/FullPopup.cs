/*
 * Base for full-screen popups whose close button, bound to the view model's ClosePopupCommand,
 * leads to a guarded close sequence. A close request plays a click sound and starts
 * CloseAnimationRoutine. That routine closes at once when Start found no
 * FullScreenPopupOpenAnimator. Otherwise it sets _onClosing, waits for the animator's move-out and
 * then closes, and requests that arrive after _onClosing is set return early.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public abstract class FullPopup<T> : PopupBase<T> where T : PanelViewModel
    {
        [SerializeField] 
        protected Button _closeButton;

        private FullScreenPopupOpenAnimator _animator;
        /// <summary>
        /// Set only when the animated close starts; nothing in this class clears it.
        /// </summary>
        private bool _onClosing;

        // The close button asks the view model to close; its close request plays the way out.
        protected override void OnCreateBindings(Loxodon.Framework.Binding.Builder.BindingSet<PopupBase<T>, T> bindingSet)
        {
            base.OnCreateBindings(bindingSet);
            bindingSet.Bind(_closeButton).For(v => v.onClick).To(vm => vm.ClosePopupCommand);
        }

        protected override void OnClosePopupRequest(object sender, Loxodon.Framework.Interactivity.InteractionEventArgs eventArgs)
        {
            OnCloseButtonClicked(sender, eventArgs);
        }

        protected void OnCloseButtonClicked(object sender, Loxodon.Framework.Interactivity.InteractionEventArgs eventArgs)
        {
            if (_onClosing) return;

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            StartCoroutine(CloseAnimationRoutine());
        }

        protected virtual void Reset()
        {
            // Unity calls Reset in the editor; this fills _closeButton from a fixed child path
            // when that object has a Button.
            var closeButtonTransform = transform.Find("SPanel/FixedWidth/GGTOPUI_basic/CloseButton");

            if ( UnityExtensions.IsValid(closeButtonTransform) && closeButtonTransform.TryGetComponent(out Button out_button) )
                _closeButton = out_button;
        }

        protected virtual IEnumerator CloseAnimationRoutine()
        {
            if(_onClosing) yield break;

            // _animator is looked up in Start, so it is null if Start has not run or base.Start
            // threw.
            if (!_animator)
            {
                ClosePopup(false);
                yield break;
            }
       
            _onClosing = true;

            yield return StartCoroutine( _animator.MoveOutFullScreen() );            

            ClosePopup(false);
        }

        public override void OnClickClose()
        {
            // Goes through the button's onClick so the bound ClosePopupCommand runs, as it would
            // for a real click.
            _closeButton.onClick.Invoke();
        }

        protected override void Start()
        {
            try
            {
                base.Start();
                _animator = base.gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            }
            catch (Exception e)
            {
                Logger.LogError("FullPopup Start", e.Message + "\n" + e.StackTrace);
            }
        }
    }
}
