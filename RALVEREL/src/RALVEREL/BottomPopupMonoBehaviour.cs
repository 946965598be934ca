/*
 * Base for a bottom popup with a close button and a LeanSnap drag box, which Start wires up when
 * they are valid. OnClickClose plays the click sound, then calls the snap's OnSwipeEnd instead of
 * closing directly when a snap is assigned. Reset fills missing references from the Dim and Drag
 * Box children.
 */
using Lean.Gui;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public abstract class BottomPopupMonoBehaviour : BasePopup
    {
        [SerializeField] private Button _closeButton;
        [SerializeField] private LeanSnap _leanSnap;

        protected virtual void Start()
        {
            if (UnityExtensions.IsValid(_closeButton))
                _closeButton.onClick.AddListener(OnClickClose);

            if (UnityExtensions.IsValid(_leanSnap))
                _leanSnap.OnMoveEnded.AddListener(OnMoveTopAction);
        }

        /// <summary>
        /// Any finished snap move closes the popup, and the position argument is ignored.
        /// </summary>
        private void OnMoveTopAction(Vector2Int _)
        {
            ClosePopup(false);
        }

        protected virtual void Reset()
        {
            if (UnityExtensions.IsNull(_closeButton))
                _closeButton = transform.Find("Dim").GetComponent<Button>();
            if (UnityExtensions.IsNull(_leanSnap))
                _leanSnap = transform.Find("Drag Box").GetComponent<LeanSnap>();
        }
        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            if (_leanSnap == null)
                ClosePopup(false);
            else
                _leanSnap.OnSwipeEnd();
        }
    }
}
