/*
 * Base for full-screen panels that ties input focus to activation. Enter always focuses first and,
 * only if the panel is inactive, activates it and plays the open animation when a
 * FullScreenPanelOpenAnimator is attached. Exit always unfocuses and, only if the panel is active,
 * either plays the close animation or deactivates at once. When the close animation is used, the
 * onOutEnd listener registered in Awake deactivates the panel. Subclasses react to focus changes
 * through OnFocused and OnUnfocused.
 */
using UnityEngine;

namespace RALVEREL
{
    [RequireComponent(typeof(CanvasGroup))]
    public abstract class FullPanelMonoBehaviour : BaseView
    {
        private bool _focused;
        private CanvasGroup _canvasGroup;

        protected CanvasGroup canvasGroup
        {
            get
            {
                // The component is fetched lazily, and fetched again whenever the cached reference
                // fails UnityExtensions.IsValid.
                if (!UnityExtensions.IsValid(this._canvasGroup))
                {
                    this._canvasGroup = GetComponent<CanvasGroup>();
                }
                return this._canvasGroup;
            }
        }


        public bool Focused
        {
            get => _focused;
        }

        public override void Enter()
        {
            // Focus is applied before the active check, so calling Enter on an already open panel
            // still restores raycast blocking.
            SetFocus(true);
            if (activeSelf) return;
            base.Enter();
            SetActive(true);
            if (gameObject.TryGetComponent(out FullScreenPanelOpenAnimator panelOpenAnimator))
            {
                StartCoroutine(panelOpenAnimator.MoveShowFullScreen());
            }
        }

        public override void Exit()
        {
            SetFocus(false);
            if (!activeSelf) return;
            base.Exit();
            if (gameObject.TryGetComponent(out FullScreenPanelOpenAnimator panelOpenAnimator))
            {
                // The panel stays active while the animation runs, and OnClosePanel deactivates it
                // when onOutEnd fires.
                StartCoroutine(panelOpenAnimator.MoveOutFullScreen());
            }
            else
            {
                SetActive(false);
            }
        }

        public void SetFocus(bool focused)
        {
            // The early return stops OnFocused or OnUnfocused from firing twice for the same
            // state.
            if (_focused == focused)
                return;

            canvasGroup.blocksRaycasts = focused;
            _focused = focused;

            if (_focused)
                OnFocused();
            else
                OnUnfocused();
        }

        protected virtual void Awake()
        {
            if(gameObject.TryGetComponent(out FullScreenPanelOpenAnimator panelOpenAnimator))
            {
                // A subclass overriding Awake must call this base method, or the close animation
                // never deactivates the panel.
                panelOpenAnimator.onOutEnd.AddListener(OnClosePanel);
            }
        }

        private void OnClosePanel()
        {
            SetActive(false);
        }

        protected virtual void OnFocused() { }

        protected virtual void OnUnfocused() { }

        public virtual void Refresh()
        {
        }
    }
}
