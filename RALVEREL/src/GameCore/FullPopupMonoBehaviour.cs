/*
 * Base for full-screen popups that close through a serialized close button. Reset finds the button
 * under a fixed child path in the editor, and Start hooks it to OnClickClose. OnClickClose plays a
 * click sound, then runs the close coroutine.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL {
	// GGPopup만 우측 하단의 닫기 버튼이 눌렀을 때 Popup을 Close처리하도록 한다.
	public abstract class FullPopupMonoBehaviour : BasePopup {
		[SerializeField] private Button _closeButton;

		public override void OnClickClose() {
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
			StartCoroutine(CloseAnimation());
		}

		protected virtual void Start() {
			if (_closeButton.IsValid()) {
				_closeButton.onClick.AddListener(OnClickClose);
			}
		}

		protected virtual void Reset() {
			Transform transform1 = transform.Find("SPanel/FixedWidth/GGTOPUI_basic/CloseButton");
			Button component;
			if (transform1.IsValid() && transform1.TryGetComponent<Button>(out component)) {
				_closeButton = component;
			}
		}

		protected virtual IEnumerator CloseAnimation() {
			// Without a FullScreenPopupOpenAnimator the popup closes at once; with one, ClosePopup
			// waits until MoveOutFullScreen finishes.
			FullScreenPopupOpenAnimator component = gameObject.GetComponent<FullScreenPopupOpenAnimator>();
			if (component != null) {
				yield return StartCoroutine(component.MoveOutFullScreen());
			}
			ClosePopup(false);
		}
	}
}
