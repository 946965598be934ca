/*
 * Base for bottom-sheet popups that slide away before they close. The dim button is bound to the
 * view model's close command, and the resulting close request (or OnClickClose) reaches
 * OnCloseClicked, which plays a click sound and starts CloseCoroutine. When a LeanSnap is present,
 * the coroutine ends the swipe and then waits until the move-ended listener added in Start sets
 * _closeReady before ClosePopup runs.
 */
using System.Collections;

using Lean.Gui;

using UnityEngine;
using UnityEngine.UI;


namespace RALVEREL
{
	public abstract class BottomPopup<T> : PopupBase<T> where T : PanelViewModel
	{
		[SerializeField] protected Button _closeButton = null;
		[SerializeField] protected LeanSnap _leanSnap = null;

		/// <summary>
		/// This flag is set once closing starts and is never cleared, so repeated close requests
		/// are ignored.
		/// </summary>
		bool _onClosing = false;
		bool _closeReady = false;

		protected override void Start()
		{
			base.Start();

			if (_leanSnap.IsValid())
			{
				_leanSnap.OnMoveEnded.AddListener((v) => { _closeReady = true; });
			}
		}


		/// <summary>
		/// Unity calls Reset in the editor. It fills unset references from fixed child paths, and
		/// it fails if those children are missing.
		/// </summary>
		protected virtual void Reset()
		{
			if (_closeButton.IsNull())
			{
				_closeButton = transform.Find("Bg-SafeArea/Dim").GetComponent<Button>();
			}
			if (_leanSnap.IsNull())
			{
				_leanSnap = transform.Find("Drag Box").GetComponent<LeanSnap>();
			}
		}


		protected void OnCloseClicked(object parameter, Loxodon.Framework.Interactivity.InteractionEventArgs eventArgs)
		{
			if (_onClosing)
			{
				return;
			}
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
			StartCoroutine(CloseCoroutine());
		}



		protected virtual IEnumerator CloseCoroutine()
		{
			if (_onClosing)
			{
				yield break;
			}

			_onClosing = true;
			if (_leanSnap.IsValid())
			{
				_leanSnap.OnSwipeEnd();
				yield return WaitForSecondsCache.WaitForEndOfFrame;

				// 줄어드는 것이 보이도록 딜레이가 필요해서 대기
				yield return new WaitUntil(() => _closeReady);
			}

			// Without a LeanSnap, the popup closes at once with no slide.
			ClosePopup(false);
		}


		// The dim area asks the view model to close; its close request slides the sheet away.
		protected override void OnCreateBindings(Loxodon.Framework.Binding.Builder.BindingSet<PopupBase<T>, T> bindingSet)
		{
			base.OnCreateBindings(bindingSet);
			bindingSet.Bind(_closeButton).For(v => v.onClick).To(vm => vm.ClosePopupCommand);
		}

		protected override void OnClosePopupRequest(object sender, Loxodon.Framework.Interactivity.InteractionEventArgs eventArgs)
		{
			OnCloseClicked(sender, eventArgs);
		}

		public override void OnClickClose()
		{
			// This goes through the button, so it follows the same bound command path as a tap on
			// the dim area.
			_closeButton.onClick.Invoke();
		}
	}
}
