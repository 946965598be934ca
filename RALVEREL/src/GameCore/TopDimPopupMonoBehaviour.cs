/*
 * Full-screen popup base whose dim backdrop can close it. Showing asks an AutoTopSpace on the same
 * object to apply spacing; only when that succeeds and _dimButton is valid does the dim image
 * catch raycasts and its click call OnClickClose. The base show runs either way.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public abstract class TopDimPopupMonoBehaviour : FullPopupMonoBehaviour
    {
        [SerializeField]
        protected Button _dimButton;
        
        public override bool ShowPopup()
        {
            if (TryGetComponent<AutoTopSpace>(out var autoTopSpace) && autoTopSpace.TrySpacing(VisibilityMode.InGameOnly) && _dimButton.IsValid())
            {
                _dimButton.GetComponent<Image>().raycastTarget = true;
                _dimButton.onClick.AddListener(OnClickClose);
            }

            return base.ShowPopup();
        }

        protected override void Reset()
        {
            base.Reset();
            if (_dimButton.IsNull())
            {
                // Editor reset fallback: picks the Button on the scene object named Dim.
                _dimButton = GameObject.Find("Dim").GetComponent<Button>();
            }
        }

        protected bool ShowPopupUnspaced()
        {
            if (TryGetComponent<AutoTopSpace>(out var autoTopSpace) && autoTopSpace.TrySpacing(VisibilityMode.None) && _dimButton.IsValid())
            {
                _dimButton.GetComponent<Image>().raycastTarget = true;
                _dimButton.onClick.AddListener(OnClickClose);
            }

            return base.ShowPopup();
        }
    }
}
