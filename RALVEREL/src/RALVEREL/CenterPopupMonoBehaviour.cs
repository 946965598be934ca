/*
 * Base for centered popups that have a cancel button and a confirm button. Reset fills in missing
 * button references from the prefab's child path. Start wires cancel to the close path and confirm
 * to HandleConfirm, which also closes by default.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public abstract class CenterPopupMonoBehaviour : BasePopup
    {
        [SerializeField]
        protected Button _cancelButton;

        [SerializeField]
        protected Button _confirmButton;

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click);
            ClosePopup();
        }

        /// <summary>
        /// Only empty fields are filled, so references set by hand in the inspector are kept.
        /// </summary>
        protected virtual void Reset()
        {
            if (UnityExtensions.IsNull(_cancelButton))
            {
                _cancelButton = transform.Find("BG/Btn_Area/Btn_Cancel").GetComponent<Button>();
            }

            if (UnityExtensions.IsNull(_confirmButton))
            {
                _confirmButton = transform.Find("BG/Btn_Area/Btn_Confirm").GetComponent<Button>();
            }
        }

        /// <summary>
        /// 초기화 및 리스너 설정 진행
        /// </summary>
        protected virtual void Start()
        {
            if (!UnityExtensions.IsNull(_cancelButton))
            {
                _cancelButton.onClick.AddListener(OnClickClose);
            }

            if (!UnityExtensions.IsNull(_confirmButton))
            {
                _confirmButton.onClick.AddListener(HandleConfirm);
            }
        }

        /// <summary>
        /// Subclasses override this to act on confirm; the base plays the click sound and closes
        /// the same way cancel does.
        /// </summary>
        protected virtual void HandleConfirm()
        {
            OnClickClose();
        }
    }
}
