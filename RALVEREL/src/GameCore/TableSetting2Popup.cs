/*
 * Edits in-game table settings (sound, vibration, chips-in-BB, smart focus and card style) and
 * sends out the ones that changed on confirm. ShowPopup loads each toggle and the card panel from
 * the stored settings. HandleConfirm compares them back, saves only those that differ and, if any
 * did, triggers one reload through the first channel available. Two buttons open the auto top-up
 * and betting customization popups for the same table key.
 */
using UnityEngine;
using UnityEngine.UI;
using tortenia;
namespace RALVEREL
{
	public class TableSetting2Popup : CenterHorizonPopupMonoBehaviour
	{
		[SerializeField]
		private TableSettingPanel _panel;

		[Space(10.0f)]
		[SerializeField]
		private ToggleEffect2 _soundToggle;

		[SerializeField]
		private ToggleEffect2 _vibrationToggle;

		[SerializeField]
		private ToggleEffect2 _chipInBbToggle;

		[SerializeField]
		private ToggleEffect2 _smartFocusToggle;

		[Space(10.0f)]
		[SerializeField]
		private Button _autoTopUpButton;

		[SerializeField]
		private Button _customizeBettingButton;

		protected override void HandleConfirm()
		{
			base.HandleConfirm();

			// Records whether anything was saved, so the reload below runs at most once per
			// confirm.
			bool isChanged = false;

			// Vibration is compared only outside standalone builds, where ShowPopup hides its row.
			if (false == AppEnvironment.IsStandaloneBuild())
			{
				if (_vibrationToggle.IsSelected() != Singleton2<OptionsManager>.Instance.Setting.Vibration)
				{
					isChanged = true;
					Singleton2<OptionsManager>.Instance.Setting.SaveVibrationSetting();
				}
			}

			if (_soundToggle.IsSelected() != Singleton2<OptionsManager>.Instance.Setting.SoundEffect)
			{
				isChanged = true;
				Singleton2<OptionsManager>.Instance.Setting.SaveSoundSetting();
			}

			if (_chipInBbToggle.IsSelected() != Singleton2<OptionsManager>.Instance.Setting.IsChipsInBb())
			{
				isChanged = true;
				Singleton2<OptionsManager>.Instance.Setting.SaveChipsInBbSetting();
			}

			if (_smartFocusToggle.IsSelected() != Singleton2<OptionsManager>.Instance.Setting.IsSmartFocusEnabled())
			{
				isChanged = true;
				Singleton2<OptionsManager>.Instance.Setting.SaveSmartFocusSetting();
			}

			// Card style comes from the panel's selection rather than from a toggle.
			if (_panel.SelectCardIdx != Singleton2<OptionsManager>.Instance.Setting.GetCardStyleIndex())
			{
				isChanged = true;
				Singleton2<OptionsManager>.Instance.Setting.SetCardStyleIndex(_panel.SelectCardIdx);
			}

			if (isChanged == true)
			{
				// Order matters: a relay sends a reload request and returns; otherwise a socket
				// applies settings with -1 and sends reload info; with neither, settings are
				// applied for this popup's table key.
				INetworkClient relay;
				if (NetworkBridge.TryGetRelay(out relay))
				{
					relay.Serialize(new LobbyPacketIds.ReloadGameSettingRequest(), false);
					return;
				}

				ITableClient socket;
				if (NetworkBridge.TryGetSocket(out socket))
				{
					Singleton2<OptionsManager>.Instance.Setting.ApplySettings(-1L);
					socket.SendPacket(new LobbyPacketIds.ReloadGameSettingInfo(), false);
					return;
				}

				Singleton2<OptionsManager>.Instance.Setting.ApplySettings(_gcKey);
			}
		}

		private void OnClickedAutoTopUp()
		{
			// This popup closes before the next opens unless the lobby layout is active; with no
			// page controller it counts as not active and closes.
			bool isOpen = false;
			var pageController = Singleton2<GameViewRegistry>.Instance.GetPageController();
			if (pageController != null)
				isOpen = pageController.IsLobbyLayoutActive();

			if (isOpen == false)
				ClosePopup(false);
			Singleton2<PopupManager3>.Instance.ShowAutoTopUpPopup(_gcKey);
		}

		private void OnClickedCustomizeBetting()
		{
			bool isOpen = false;
			var pageController = Singleton2<GameViewRegistry>.Instance.GetPageController();
			if (pageController != null)
				isOpen = pageController.IsLobbyLayoutActive();

			if (isOpen == false)
				ClosePopup(false);

			Singleton2<PopupManager3>.Instance.OpenCustomizeSettingPopup(_gcKey);
		}

		public override bool ShowPopup()
		{
			base.ShowPopup();

			// Club number from the popup parameters, defaulting to 0, initializes the panel before
			// it shows the stored card style.
			int select_id = BundleExtensions.GetClubNo(_vParam, 0);
			_panel.Init(select_id);
			_panel.Show(Singleton2<OptionsManager>.Instance.Setting.GetCardStyleIndex());

			_soundToggle.SetSelect(Singleton2<OptionsManager>.Instance.Setting.SoundEffect);
			_chipInBbToggle.SetSelect(Singleton2<OptionsManager>.Instance.Setting.IsChipsInBb());
			_smartFocusToggle.SetSelect(Singleton2<OptionsManager>.Instance.Setting.IsSmartFocusEnabled());

			if (AppEnvironment.IsStandaloneBuild() == false)
			{
				_vibrationToggle.SetSelect(Singleton2<OptionsManager>.Instance.Setting.Vibration);
			}
			else
			{
				// Standalone builds hide the vibration toggle's parent object instead of loading a
				// value.
				_vibrationToggle.transform.parent.gameObject.SetActive(false);
			}

			return true;
		}

		protected override void Start()
		{
			base.Start();
			_autoTopUpButton.onClick.AddListener(OnClickedAutoTopUp);
			_customizeBettingButton.onClick.AddListener(OnClickedCustomizeBetting);
		}

		public override PopupType2 PopupType => PopupType2.InGameTableSetting;

		public override void ResDataInfo(pk_encoder data)
		{
			base.ResDataInfo(data);
			// Response data goes to the base popup first, then to the panel.
			_panel.ResDataInfo(data);
		}
	}
}
