/*
 * Shows a tournament's details in a full-screen popup driven by TournamentPanelViewModel.
 * OnCreateBindings links the title, satellite tab labels, bust label, host and auth objects
 * one-way to view-model values, and wires buttons to the view model's commands. The view model's
 * ButtonState is pushed into this popup's ButtonState property, which keeps one bottom button
 * visible per state. When the view model changes, the scroll panel is handed its nested ScrollVM.
 */
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using RALVEREL;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info
{
	public class TourInfoPopup : FullPopup<TournamentPanelViewModel>
	{
		[SerializeField]
		protected Button _dimButton;
		[SerializeField]
		private PanelScroll _panelScroll;

		[Header("UI")]
		[SerializeField]
		private UITextResize _titleText;
		[SerializeField]
		private Text _satelliteTabOnText;
		[SerializeField]
		private Text _satelliteTabOffText;
		[SerializeField]
		private Text _bustButtonText;
		[SerializeField]
		private Button _authButton;
		[SerializeField]
		private GameObjectWrapper _authGo;
		[SerializeField]
		private GameObjectWrapper _authNotifyGo;

		[SerializeField]
		private GameObject[] _bottomButtons;
		[SerializeField]
		private GameObjectWrapper _hostButtonGo;

		private TournamentPanelViewModel.TourButtonState _buttonState;
		public TourInfoPopup() : base() { }

		public override PopupType2 PopupType => PopupType2.TourInfo;

		/// <summary>
		/// The setter hides the button of the old state, then shows the one for the new state. None
		/// means no button. The enum value is used directly as an index into _bottomButtons, so the
		/// array order must follow the enum. For example, moving from a state that casts to 1 to
		/// one that casts to 3 hides element 1 and shows element 3.
		/// </summary>
		public TournamentPanelViewModel.TourButtonState ButtonState
		{
			get => _buttonState;
			set
			{
				if (_buttonState != TournamentPanelViewModel.TourButtonState.None)
				{
					_bottomButtons[(int)_buttonState].SetActive(false);
				}
				_buttonState = value;
				if (_buttonState != TournamentPanelViewModel.TourButtonState.None)
				{
					_bottomButtons[(int)_buttonState].SetActive(true);
				}
			}
		}
		protected override void OnCreateBindings(BindingSet<PopupBase<TournamentPanelViewModel>, TournamentPanelViewModel> set)
		{
			base.OnCreateBindings(set);
			set.Bind(_titleText)
				.For(v => v.text)
				.To(vm => vm.TourName)
				.OneWay();
			set.Bind(_satelliteTabOnText)
				.For(v => v.text)
				.To(vm => vm.SatelliteTabText)
				.OneWay();
			set.Bind(_satelliteTabOffText)
				.For(v => v.text)
				.To(vm => vm.SatelliteTabText)
				.OneWay();
			set.Bind(this)
				.For(v => v.ButtonState)
				.To(vm => vm.ButtonState)
				.OneWay();
			set.Bind(_hostButtonGo)
				.For(v => v.Active)
				.To(vm => vm.IsHost)
				.OneWay();
			// Only elements 1, 2, 3 and 5 get commands here, so the array needs at least six
			// entries, each holding a Button.
			set.Bind(_bottomButtons[1].GetComponent<Button>())
				.For(v => v.onClick)
				.To(vm => vm.RegisterCommand);
			set.Bind(_bottomButtons[2].GetComponent<Button>())
				.For(v => v.onClick)
				.To(vm => vm.UnRegisterCommand);
			set.Bind(_bottomButtons[3].GetComponent<Button>())
				.For(v => v.onClick)
				.To(vm => vm.EnterCommand);
			set.Bind(_bottomButtons[5].GetComponent<Button>())
				.For(v => v.onClick)
				.To(vm => vm.AuthCancelCommand);
			set.Bind(_hostButtonGo.Value.GetComponent<Button>())
				.For(v => v.onClick)
				.To(vm => vm.HostCommand);
			set.Bind(_authGo)
				.For(v => v.Active)
				.To(vm => vm.IsAuth)
				.OneWay();
			set.Bind(_authNotifyGo)
				.For(v => v.Active)
				.To(vm => vm.IsAuthNotify)
				.OneWay();
			set.Bind(_authButton)
				.For(v => v.onClick)
				.To(vm => vm.ShowAuthCommand);
			set.Bind(_bustButtonText)
				.For(v => v.text)
				.To(vm => vm.BustText)
				.OneWay();
		}
		protected override void onChangeViewModel(TournamentPanelViewModel newValue)
		{
			base.onChangeViewModel(newValue);
			_panelScroll.SetViewModel(newValue.ScrollVM);
		}

		public override bool ShowPopup()
		{
			// The dim backdrop becomes clickable and closes the popup only when an AutoTopSpace
			// component exists and its spacing applies for InGameOnly.
			if (TryGetComponent(out AutoTopSpace autoTopSpace) && autoTopSpace.TrySpacing(VisibilityMode.InGameOnly))
			{
				if (UnityExtensions.IsValid(_dimButton))
				{
					_dimButton.GetComponent<Image>().raycastTarget = true;
					_dimButton.onClick.AddListener(OnClickClose);
				}
			}
			return base.ShowPopup();
		}
	}
}
