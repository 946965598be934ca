/*
 * Drives the bottom in-game menu of a hold'em table. Awake registers the menu with
 * GameViewRegistry, and Start wires each button and toggle to a handler. Refresh caches the active
 * table's view model, its view and the key used in network calls, then turns seat and table state
 * into flags that SetPopup uses to show, hide or enable controls. Handlers play a click sound,
 * close the in-game menu through the table snap, and then pass the action to the cached view, the
 * view model or NetworkHub.Sender. Until Refresh finds a table, the cached fields stay null and
 * most handlers return early.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameBottomMenu : MonoBehaviour
    {
		[SerializeField]
		GameObject _tableInfoGo = null;
		[SerializeField]
		GameObject _handHistoryGo = null;
		[SerializeField]
		GameObject _chattingGo = null;
		[SerializeField]
		GameObject _hostOptionGo = null;
		[SerializeField]
		GameObject _displayBbGo = null;
		[SerializeField]
		GameObject _straddleGo = null;
		[SerializeField]
		GameObject _straddleDisableGo = null;
		[SerializeField]
		GameObject _gameSettingGo = null;
		[SerializeField]
		GameObject _counterGo = null;
		[SerializeField]
		GameObject _counterDisableGo = null;
		[SerializeField]
		GameObject _exitTableGo = null;
		[SerializeField]
		GameObject _sitOutGo = null;
		[SerializeField]
		GameObject _backGo = null;
		[SerializeField]
		GameObject _standUpGo = null;
		[SerializeField]
		GameObject _standUpCancelGo = null;
		[SerializeField]
		GameObject _topUpGo = null;
		[SerializeField]
		Button _tableInfoButton = null;
		[SerializeField]
		Button _handHistoryButton = null;
		[SerializeField]
		Button _chattingButton = null;
		[SerializeField]
		Button _hostOptionButton = null;
		[SerializeField]
		Button _gameSettingButton = null;
		[SerializeField]
		Button _counterButton = null;
		[SerializeField]
		Button _exitTableButton = null;
		[SerializeField]
		Button _sitOutButton = null;
		[SerializeField]
		Button _backButton = null;
		[SerializeField]
		Button _standUpButton = null;
		[SerializeField]
		Button _standUpCancelButton = null;
		[SerializeField]
		Button _topUpButton = null;
		[SerializeField]
		Button _straddleGuideButton = null;
		[SerializeField]
		ToggleEffect2 _straddleToggle = null;
		[SerializeField]
		ToggleEffect2 _displayBbToggle = null;

		/// <summary>
		/// Stays -1 until Refresh finds an active table with a view; it is the table key sent with
		/// user option changes and passed to ApplySettings.
		/// </summary>
		long _gcKey = -1;

		/// <summary>
		/// Set only by Refresh; null means there is no active hold'em table, and handlers that need
		/// it do nothing.
		/// </summary>
		HoldemTableViewModel _tableInfo = null;
		HoldemGameTable _gameTable = null;

		/// <summary>
		/// Registration happens before the desktop check, so the registry holds this menu even when
		/// it starts deactivated; a deactivated object also defers Start, so no listeners are wired
		/// until it is activated.
		/// </summary>
		void Awake()
		{
			Singleton2<GameViewRegistry>.Instance.SetBottomMenu(this);
			if (AppEnvironment.IsDesktopGameClient())
				gameObject.SetActive(false);

        }

        void Start()
		{
			_tableInfoButton.onClick.AddListener(OnClickDetailInfoPopupButton);
			_handHistoryButton.onClick.AddListener(OnClickHandHistory);
			_chattingButton.onClick.AddListener(OnClickChatting);
			_hostOptionButton.onClick.AddListener(OnClickHostSetting);
			_gameSettingButton.onClick.AddListener(OnClickGameSetting);
			_counterButton.onClick.AddListener(OnClickCounter);
			_exitTableButton.onClick.AddListener(OnClickExitTable);
			_sitOutButton.onClick.AddListener(OnClickSitOut);
			_backButton.onClick.AddListener(OnClickBack);
			_standUpButton.onClick.AddListener(OnClickStandUp);
			// Both the stand-up and cancel buttons use one handler, because OnStandUpConfirm flips
			// the pending request, so the cancel button undoes it.
			_standUpCancelButton.onClick.AddListener(OnClickStandUp);
			_topUpButton.onClick.AddListener(OnClickTopUp);
			_straddleGuideButton.onClick.AddListener(OnClickStraddleGuide);

			_straddleToggle.OnClick.AddListener(OnClickStraddle);
			_displayBbToggle.OnClick.AddListener(OnClickBbDisplay);
		}

		/// <summary>
		/// Does nothing when no table snap is registered.
		/// </summary>
		void CloseInGameMenu(bool isOff)
		{
			var inGameTableSnap = Singleton2<GameViewRegistry>.Instance.GetTableSnap();
			if (inGameTableSnap != null)
			{
				inGameTableSnap.CloseMenu(isOff);
			}
		}
		/// <summary>
		/// Called with true by the sit-out button and false by the back button; it only sets the
		/// view model's sit-out-next-BB flag and sends nothing itself.
		/// </summary>
		void SetSitOut(bool isOff)
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
			if (_tableInfo == null) return;
			_tableInfo.SetSitOutNextBB(isOff);
		}

		void OnClickStandUp()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
			if (_tableInfo == null) return;

			// Guards apply only when placing a new request; cancelling a pending one falls through
			// to the direct call below without a dialog.
			if (!_tableInfo.Model.IsStandUpRequested)
			{
				// Call time blocks standing up unless the seat ring holds exactly one entry.
				if (_tableInfo.IsCallTimeActivated() && _tableInfo.SeatRingViewModel.Infos.Count != 1)
				{
					Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_calltime_activated_standup"), MessageBoxKind.Info, -1);
					return;
				}

				// On an actionable table the toggle waits for the Yes answer in OnStandUpConfirm,
				// and the menu closes while the dialog is shown.
				if (_tableInfo.IsTableActionable())
				{
					Singleton2<PopupManager3>.Instance.ShowMessageBox(
						DialogButtons.YesNo,
						Singleton2<LocalizationManager>.Instance.Translate("title_info"),
						Singleton2<LocalizationManager>.Instance.Translate("msg_ask_stand_up"),
						null, null,
						OnStandUpConfirm,
						null, SizeCategory.Small, PopupCode.Common);

					CloseInGameMenu(false);
					return;
				}
			}

			OnStandUpConfirm(YesNoUnknown.Yes, null);
		}

		void OnStandUpConfirm(YesNoUnknown result, object data)
		{
			if (result != YesNoUnknown.Yes) return;
			// Declined dialogs and users without a seat change nothing.
			if (_tableInfo?.GetMySeat() == null) return;

			// The flag flips first and that new value is sent, so the local and sent state match;
			// for example false becomes true and StandUp_NextHand is sent as true.
			_tableInfo.Model.IsStandUpRequested = !_tableInfo.Model.IsStandUpRequested;
			NetworkHub.Sender.ChangeUserOption(_gcKey, SeatFlag.StandUp_NextHand, _tableInfo.Model.IsStandUpRequested);
		}

		public void Refresh()
        {
			// Clearing first means a failed lookup leaves nulls instead of the previous table's
			// objects.
			_tableInfo = null;
			_gameTable = null;

			_tableInfo = Singleton2<TableManager>.Instance.GetActiveTable<HoldemTableViewModel>();
			if (_tableInfo == null) return;

			_gameTable = _tableInfo.View;
			// If the view is missing, _tableInfo stays set but _gcKey keeps its old value and
			// SetPopup is skipped.
			if (_gameTable == null) return;

			_gcKey = _tableInfo.GCKey;

			var mySeat = _tableInfo.GetMySeat();
			bool isNotSitDown = mySeat == null;
			// Sitting out is possible only for a seated user who is neither in SD_SITOUT nor
			// already queued to sit out at the next big blind; isAlreadySitout only tests
			// SD_SITDOWN and gates chat.
			bool isCanSitout = !isNotSitDown && !mySeat.HasState(SitDownState.SD_SITOUT) && !mySeat.SitOutNextBB;
			bool isAlreadySitout = !isNotSitDown && mySeat.HasState(SitDownState.SD_SITDOWN);

			bool isTournament = PokerGameExtensions.IsTournamentOrSng(_tableInfo.SiNo);
			// The big blind must fit in the room left under the max buy-in: with MaxBuyin 1000 and
			// BB 20, 950 chips leave 50 (allowed) and 990 leave 10 (denied). Short-circuiting
			// skips mySeat when unseated.
			bool canTopUp = !isTournament && !isNotSitDown && !(_tableInfo.BB > (_tableInfo.MaxBuyin - mySeat.UserInfo.Chip));

			// Host options go to club managers or masters whose club has no union number above
			// zero, or to anyone the view model lets make union games.
			bool isCreator = (ClubPermissions.IsManagerOrMaster(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_tableInfo.ClubNo)) && Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_tableInfo.ClubNo) <= 0) || _tableInfo.CanMakeUnionGame();

			// True, which shows the straddle disable overlay, when club data exists and either the
			// user cannot sit out or the club has straddle off.
			bool isStraddleTable = _tableInfo?.ClubDataInfo != null && (!isCanSitout || !_tableInfo.ClubDataInfo.straddle_yn) ? true : false;
			bool isStraddle = mySeat != null && mySeat.IsStraddle;

			var isPublic = _tableInfo.IsPublic;

			SetPopup(isNotSitDown, isCanSitout, isAlreadySitout, isTournament, isCreator, canTopUp, isStraddleTable, isStraddle, isPublic);
		}

		/// <summary>
		/// Only called from Refresh after _tableInfo is confirmed non-null. Tournaments hide
		/// top-up, straddle and both stand-up controls, and public tables hide the counter.
		/// </summary>
		void SetPopup(bool isNotSitDown, bool isCanSitout, bool isAlreadySitout, bool isTournament, bool isCreator, bool canTopUp, bool isStraddleTable, bool isStraddle, bool isPublic)
		{
			_counterGo.SetActive(!isPublic);
			_topUpGo.SetActive(!isTournament);
			_topUpButton.interactable = canTopUp;
			_hostOptionGo.SetActive(isCreator);

			_straddleGo.SetActive(!isTournament);
			_straddleDisableGo.SetActive(!isTournament && isStraddleTable);
			_straddleToggle.SetSelect(isStraddle);

			// An unseated user still sees the stand-up button but cannot press it, and the cancel
			// control replaces it only while a seated user's request is pending.
			_standUpButton.interactable = !isNotSitDown && !_tableInfo.Model.IsStandUpRequested;
			_standUpGo.SetActive(!isTournament && (isNotSitDown || !_tableInfo.Model.IsStandUpRequested));
			_standUpCancelGo.SetActive(!isTournament && !isNotSitDown && _tableInfo.Model.IsStandUpRequested);
			_sitOutButton.interactable = isCanSitout;
			// For a seated user exactly one of sit-out and back is shown; an unseated user sees
			// sit-out disabled.
			_sitOutGo.SetActive(isNotSitDown || isCanSitout);
			_backGo.SetActive(!isNotSitDown && !isCanSitout);
			_chattingButton.interactable = isAlreadySitout;

			_displayBbToggle.SetSelect(Singleton2<OptionsManager>.Instance.Setting.IsChipsInBb());
		}

		void OnClickDetailInfoPopupButton()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
			CloseInGameMenu(false);
			if (_gameTable == null)
			{
				return;
			}
			_gameTable.OnClickDetailInfoPopupButton();
			// Also resets the multi-table buttons to tab 0, 0.
			Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons().OnChangeTab(0, 0);
		}

		void OnClickHandHistory()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
			CloseInGameMenu(false);
			if (_gameTable == null)
			{
				return;
			}
			_gameTable.OnClickHandHistoryButton();
		}

		void OnClickChatting()
        {
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
			CloseInGameMenu(false);

			if (!UnityExtensions.IsValid(_gameTable) || _gameTable.ViewModel == null)
				return;

			// Chat counts as restricted only when the club data says so, and missing club data
			// means unrestricted.
			Singleton2<PopupManager3>.Instance.OpenChatEmoji(
				_gameTable.GetTablePopupController(), _gcKey, _gameTable.ViewModel?.ClubDataInfo?.restrict_chat ?? false);
		}
			
		void OnClickHostSetting()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
			CloseInGameMenu(false);
			if (_gameTable == null)
			{
				return;
			}
			_gameTable.OnClickHostSetting();
		}

		void OnClickGameSetting()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
			CloseInGameMenu(false);
			if (_gameTable == null)
			{
				return;
			}
			_gameTable.OnClickTableGameSetting();
		}

		void OnClickCounter()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
			CloseInGameMenu(false);

			if (_tableInfo == null)
				return;

			int clubNo = _tableInfo.ClubNo;
			// Club players get the chip layer popup, and all other roles get the counter trade
			// popup.
			if (ClubPermissions.IsPlayer(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(clubNo)))
			{
				Singleton2<PopupManager3>.Instance.ShowChipLayerPopup(clubNo, true);
			}
			else
			{
				Singleton2<PopupManager3>.Instance.ShowCounterTrade(clubNo);
			}
		}

		void OnClickExitTable()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
			CloseInGameMenu(false);
			if (_tableInfo == null)
			{
				return;
			}
			_tableInfo.Release();
		}

		void OnClickSitOut()
		{
			SetSitOut(true);
		}

		void OnClickBack()
        {
			SetSitOut(false);
        }

		void OnClickTopUp()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
			CloseInGameMenu(false);
			if (_gameTable == null)
			{
				return;
			}
			_gameTable.OnClickTopUpButton();
		}

		void OnClickBbDisplay()
        {

			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
			// The toggle has already changed here, so a match with the stored setting means
			// nothing to save or send.
			if (_displayBbToggle.IsSelected() == Singleton2<OptionsManager>.Instance.Setting.IsChipsInBb()) return;
			Singleton2<OptionsManager>.Instance.Setting.SaveChipsInBbSetting();
			// A relay connection is asked to reload settings. Otherwise a socket connection
			// applies them locally with key -1 and then sends reload info, and with neither,
			// settings apply for this table's key.
			if (NetworkBridge.TryGetRelay(out INetworkClient relay))
			{
				relay.Serialize<LobbyPacketIds.ReloadGameSettingRequest>(new LobbyPacketIds.ReloadGameSettingRequest(), false);
			}
			else if (NetworkBridge.TryGetSocket(out ITableClient socket))
			{
				Singleton2<OptionsManager>.Instance.Setting.ApplySettings(-1);
				socket.SendPacket<LobbyPacketIds.ReloadGameSettingInfo>(new LobbyPacketIds.ReloadGameSettingInfo(), false);
			}
			else
			{
				Singleton2<OptionsManager>.Instance.Setting.ApplySettings(_gcKey);
			}
		}

		/// <summary>
		/// Unlike the other handlers this plays no click sound and needs no cached table.
		/// </summary>
		void OnClickStraddleGuide()
		{
			CloseInGameMenu(false);
			Singleton2<PopupManager3>.Instance.ShowInGameGuide(GuideFactory.BuildGuide(TournamentFeature.Straddle, System.Array.Empty<string>()));
		}

		void OnClickStraddle()
        {
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);

			if (_gameTable == null)
			{
				return;
			}
			
			// Sends the toggle's current state as first_straddler without changing local seat
			// data; SetPopup takes the seat's IsStraddle on the next Refresh.
			NetworkHub.Sender.ChangeUserOption(_gcKey, SeatFlag.first_straddler, _straddleToggle.IsSelected());
		}
	}
}
