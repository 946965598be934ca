/*
 * Shows a countdown popup with a spinning icon before a start time. ShowPopup works out the
 * seconds between now and the server time passed in as sv_time. It then starts a one-second
 * full-turn rotation that loops that many times and refreshes the count text after every turn.
 * When the loops end, the popup closes itself, and closing early kills the tween.
 */
using DG.Tweening;
using Loxodon.Framework.Views;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class MessageNotice_PreStart_Popup : BasePopupMonoBehaviour
    {
        #region Inspector
        [SerializeField]
        private RectMask2D _rectMask2D;

        [SerializeField] 
        private Transform _rotTrans;
        [SerializeField]
        private Text _msg_text;
        [SerializeField]
        private Ease _rotEase;
        #endregion
        #region Variables
        private long _sv_time;
        private Tweener _rotTween = null;
        #endregion
        #region Readonly&Consts
        #endregion
        #region Properties
        public override PopupType2 PopupType => PopupType2.MessageNotice_PreStart;
        #endregion
        #region UnityMethods
        protected override void Awake()
        {
            base.Awake();

            const int _SOFTMASK = 100;

            // Vertical edge softness is 100 on mobile only, and other platforms get a hard mask
            // edge.
            _rectMask2D.softness = new Vector2Int(0, AppEnvironment.IsMobile() ? _SOFTMASK : 0);
        }
        #endregion
        #region PublicMethods
        public override void ClosePopup(bool isStack = false)
        {
            base.ClosePopup(isStack);

            if (_rotTween != null)
            {
                // Killing the tween without completing it means OnComplete does not fire and call
                // ClosePopup a second time.
                _rotTween.Kill(false);
                _rotTween = null;
            }
        }

        public override bool ShowPopup()
        {
            if (this.TryGetComponent(out AutoTopSpace results))
            {
                results.TrySpacing(VisibilityMode.InGameOnly);
            }

            _sv_time = _vParam.GetLong("sv_time");
            var time = TimeHelpers.SecondsBetween(System.DateTime.Now, TimeHelpers.UnixToLocalDate(_sv_time, true));

			// Looping at least once keeps the tween running for one second even when the start
			// time has already passed. For example, 5 seconds left gives 5 one-second turns.
			_rotTween = _rotTrans.DORotate(new Vector3(0, 0, -360), 1.0f, RotateMode.FastBeyond360).SetEase(_rotEase).SetLoops(Mathf.Max(time, 1));
			_rotTween.onStepComplete = OnUpdateRotation;
            _rotTween.onComplete = OnComplete;

            // Fills the text at once instead of waiting for the first turn to finish.
            OnUpdateRotation();

            return true;
		}

		public override void OnClickClose()
        {
            base.OnClickClose();
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
			ClosePopup();
		}
        #endregion
        #region PrivateMethods
        private void OnComplete()
		{
			ClosePopup();
		}
        #endregion
        #region CoroutineMethods
        private void OnUpdateRotation()
        {
			var time = TimeHelpers.SecondsBetween(System.DateTime.Now, TimeHelpers.UnixToLocalDate(_sv_time, true));

            // A negative difference, once the start time has passed, shows as 0.
            _msg_text.text = Mathf.Max(time, 0).ToString();
		}
        #endregion
        #region EventListener
        #endregion
    }
}
