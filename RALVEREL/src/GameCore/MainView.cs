/*
 * Runs background checks for the main lobby view. When its timer expires, FixedUpdate republishes
 * the profile if the avatar check fails. On its first pass it raises a table for an existing relay
 * session, and every ten minutes the test or main process sends a notification. A once-per-second
 * event watches the maintenance window and, inside it, cancels networking and shows a notice once.
 * Login responses reconnect table sessions and the main lobby, and Escape goes to the back-key
 * handler.
 */
using System;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;

namespace RALVEREL
{
	public class MainView : ViewBase<SimplePanelViewModel>
	{
		private bool _checkPcEnter;
		private DateTime _svUpdateTime;
		private MessageSubscriber _loginSubscriber;
		private CooldownTimer _checkMyAvatarTimer = new CooldownTimer(1f, false, true);
		private void FixedUpdate()
		{
			if (this._checkMyAvatarTimer.IsExpired())
			{
				this._checkMyAvatarTimer.RestartNow();
				if (!this.IsMyCustomization())
					Singleton2<UserAccount>.Instance.PublishProfileUpdate();
			}
			if (!this._checkPcEnter)
			{
				INetworkClient myPcInfo;
				if (NetworkBridge.TryGetRelay(out myPcInfo))
					Singleton2<TableManager>.Instance.RaiseAddTable(myPcInfo.GetSessionInfo());
				// Set whether or not a relay was found, so this check runs only on the first
				// FixedUpdate of this instance.
				this._checkPcEnter = true;
			}
			if (!(DateTime.Now >= this._svUpdateTime))
				return;
			// The next send is scheduled before the process check, so other processes also wait
			// ten minutes between checks.
			this._svUpdateTime = DateTime.Now.AddMinutes(10.0);
			if (!AppEnvironment.IsTestProcess() && !AppEnvironment.IsMainProcess())
				return;
			NetworkHub.Sender.SendNotification(0, false);
		}

		private void Awake()
		{
			this._loginSubscriber = new MessageSubscriber(Singleton2<LoginManager>.Instance.Messenger).Subscribe<LoginMessageTypes.LoginResponseMessage>(new Action<LoginMessageTypes.LoginResponseMessage>(this.EventFunc));
		}

		private void OnEnable()
		{
			// Each enable pushes the first notification ten minutes into the future.
			this._svUpdateTime = DateTime.Now.AddMinutes(10.0);
			TimeEvents.onSecond.AddListener(new UnityEngine.Events.UnityAction(this.CheckCheckMaintenance));
		}

		private void OnDisable()
		{
			// A new delegate for the same method and target matches the one added in OnEnable, so
			// this removes that listener.
			TimeEvents.onSecond.RemoveListener(new UnityEngine.Events.UnityAction(this.CheckCheckMaintenance));
		}

		private void OnDestroy()
		{
			this._loginSubscriber.Dispose();
		}

		private void EventFunc(LoginMessageTypes.LoginResponseMessage message)
		{
			this.RefreshLobbyReStartUI();
		}

		protected override void BindRowFields(BindingSet<ViewBase<SimplePanelViewModel>, SimplePanelViewModel> bindingSet)
		{
		}

		private void RefreshLobbyReStartUI()
		{
			// Covers table slots 0 through 4 inclusive and reconnects the session of each slot
			// that holds a HoldemTableViewModel.
			for (int pageType = 0; pageType <= 4; ++pageType)
			{
				HoldemTableViewModel lobbyUiOfPageType;
				if (Singleton2<TableManager>.Instance.TryGetTableAt<HoldemTableViewModel>(pageType, out lobbyUiOfPageType))
					lobbyUiOfPageType.Session?.AttemptConnect(true);
			}
			PageController currentPage = Singleton2<GameViewRegistry>.Instance.GetPageController();
			LobbyUISlideController lobbyUISlideController;
			if (!UnityExtensions.IsValid(currentPage) || !currentPage.IsLobbyLayoutActive() || !currentPage.TryGetMainLobby(out lobbyUISlideController))
				return;
			lobbyUISlideController.OnReconnect();
		}

		private void CheckCheckMaintenance()
		{
			// Skips when either maintenance time is missing, when the notice was already handled
			// (MaintenanceYn is 1), or while any table is counted.
			if (string.IsNullOrEmpty(Singleton2<MembershipService>.Instance.MaintenanceStart) || string.IsNullOrEmpty(Singleton2<MembershipService>.Instance.MaintenanceEnd) || Singleton2<MembershipService>.Instance.MaintenanceYn == 1 || 0 < Singleton2<TableManager>.Instance.Count)
				return;
			DateTime serverTime = TimeHelpers.ParseDateTimeString(Singleton2<MembershipService>.Instance.MaintenanceStart, false);
			DateTime serverTime2 = TimeHelpers.ParseDateTimeString(Singleton2<MembershipService>.Instance.MaintenanceEnd, false);
			// Acts only when the current time lies between start and end, both inclusive.
			if (!(DateTime.Now >= serverTime) || !(DateTime.Now <= serverTime2))
				return;
			// The flag is set first so the next per-second check does not show the notice again.
			Singleton2<MembershipService>.Instance.MaintenanceYn = 1;
			NetworkBridge.Cancel();
			Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), Singleton2<LocalizationManager>.Instance.Translate("msg_maintenance_alert"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), string.Empty, new ModelEventHandler(SceneRouter.OnMaintenanceConfirmed), null, SizeCategory.Small, PopupCode.Common);
		}

		public void Update()
		{
			if (Input.GetKeyDown(KeyCode.Escape))
				SceneRouter.HandleBackKey();
		}

		private bool IsMyCustomization()
		{
			if (Singleton2<LoaderManager>.Instance.HasUnloadedLoader() || string.IsNullOrWhiteSpace(Singleton2<UserAccount>.Instance.GetNickname()) || string.IsNullOrWhiteSpace(Singleton2<UserAccount>.Instance.GetAvatarUrl()))
				return true;
			string avatarUrl = Singleton2<UserAccount>.Instance.GetAvatarUrl();
			// Returns false only when the avatar URL is an addressable key that is not cached yet,
			// and that makes FixedUpdate publish a profile update; an unloaded loader or a blank
			// nickname or URL returns true and skips the publish.
			return !ClubImageExtensions.HasAddressableKey(avatarUrl) || Singleton2<LoaderManager>.Instance.AvatarCustom.IsCached(avatarUrl);
		}
	}
}
