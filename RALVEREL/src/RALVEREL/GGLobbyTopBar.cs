/*
 * Drives a lobby top bar showing the user's nickname, avatar, membership card and T-dollar
 * balance, all read from the UserAccount singleton rather than from signal arguments. OnEnable
 * subscribes three router signals and refreshes every display, OnDisable detaches the same
 * handlers, and Start refreshes again with a branch on panel type. Click handlers route by
 * _panel_type: the membership button either opens a slot-casino membership popup or resubmits the
 * subscription receipt and pending diamonds and then closes the popup. The information and
 * download buttons open either an external URL or an in-app URL popup.
 */
using System;
using RALVEREL.Rum;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class GGLobbyTopBar : MonoBehaviour
	{
        [SerializeField]
        private Text _user_nick_name_text;
        [SerializeField]
        private UIAvatar _avatarUi;
        [SerializeField]
        private MembershipCard _membershipCard;
        [SerializeField]
		private Text _tdollar_text;

        /// <summary>
        /// Public MonoBehaviour fields are serialized by Unity, so this normally comes from the
        /// scene or prefab and picks the branches in Start and the click handlers.
        /// </summary>
        public GGLobbyTopBar.PanelType _panel_type;

        /// <summary>
        /// Uses ScalingMode.Auto, unlike UpdateBalance's NotScaled; it is reached only through
        /// OnSignalDiamondUpdate, which RegisterSignals does not subscribe.
        /// </summary>
        private void UpdateScaledBalance()
        {
            if (_tdollar_text != null)
            {
                _tdollar_text.text = NumberFormatting.FormatSignedChips(Singleton2<UserAccount>.Instance.GetTDollarBalance(), false, ScalingMode.Auto);
            }
        }

        public void RunMembershipCheck()
        {
            OnClickMembership();
        }

        public void OnSignalAvatarAndNick(HSVariant2 args)
        {
            ApplyUserAvatar(Singleton2<UserAccount>.Instance.GetAvatarUrl());
            UpdateNickName(Singleton2<UserAccount>.Instance.GetNickname());
        }

        private void OnEnable()
        {
            // Subscribing before the refresh lets signals raised afterwards reach the handlers.
            RegisterSignals(true);
            UpdateMembershipCard();
            UpdateNickName(Singleton2<UserAccount>.Instance.GetNickname());
            UpdateUserAvatar(Singleton2<UserAccount>.Instance.GetAvatarUrl());
            UpdateBalance();
        }

        private void Start()
        {
            // UpdateDiamond has no body, so a club panel's card is refreshed only by OnEnable and
            // the membership signal.
            if(_panel_type == GGLobbyTopBar.PanelType.club)
            {
                UpdateDiamond();
            }
            else
            {
                UpdateMembershipCard();

            }

            UpdateUserAvatar(Singleton2<UserAccount>.Instance.GetAvatarUrl());
            UpdateNickName(Singleton2<UserAccount>.Instance.GetNickname());

            UpdateBalance();
        }

        public void ClearPanelState()
        {
        }

        private void UpdateBalance()
        {
            if (_tdollar_text != null)
            {
                _tdollar_text.text = NumberFormatting.FormatSignedChips(Singleton2<UserAccount>.Instance.GetTDollarBalance(), false, ScalingMode.NotScaled);
            }
        }

		public void OnSignalMembershipChanged(HSVariant2 args)
		{
			UpdateMembershipCard();

			UpdateNickName(Singleton2<UserAccount>.Instance.GetNickname());
		}

        /// <summary>
        /// Passing false with the same handlers detaches them, which is why OnEnable and OnDisable
        /// both go through here.
        /// </summary>
        private void RegisterSignals(bool enabled)
        {
            EventRouter.Register(enabled, SignalNames.UpdateMembership, OnSignalMembershipUpdate);
            EventRouter.Register(enabled, SignalNames.UpdateMyProfile, OnSignalMyProfileUpdate);
            EventRouter.Register(enabled, SignalNames.UpdateBalance, OnSignalUpdateBalance);
        }

        public void OnSignalMembershipUpdate(HSVariant2 args)
        {
            UpdateMembershipCard();
            UpdateNickName(Singleton2<UserAccount>.Instance.GetNickname());
        }

        public void ShowMembershipPage()
        {
            Singleton2<PopupManager3>.Instance.SendClosePopup();
        }

        /// <summary>
        /// async void, so callers such as RunMembershipCheck cannot await it and get control back
        /// at the first await.
        /// </summary>
        public async void OnClickMembership()
        {
            if (_panel_type == GGLobbyTopBar.PanelType.slot_casino)
            {
				// On slot-casino panels a membership check still at its default value opens the
				// membership popup instead of reprocessing purchases.
				if(MembershipStatus.GetMembershipChecked() == default)
                {
                    Singleton2<PopupManager3>.Instance.ShowSlotCasinoMembership(null);
                    return;

                }
            }

            // The receipt is awaited before pending diamonds; if it throws, the diamonds step is
            // skipped and the failure is only logged as an in-app RUM event.
            try
            {
                await Singleton2<PurchaseManager>.Instance.SendSubscriptionReceiptAsync(0);
                await Singleton2<PurchaseManager>.Instance.SendPendingDiamondsAsync();
            }
            catch (Exception ex)
            {
                ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.ProcessPurchase, StepStatus.Exception).AddText("Message", "OnClickMembership").AddExceptionDetail(ex), false);
            }
            // Reached after success and after a caught exception alike, so the popup closes either
            // way.
            Singleton2<PopupManager3>.Instance.SendClosePopup();
         
        }

        public GGLobbyTopBar()
        {
        }

        public void OnClickPurchaseMembership()
        {
            Singleton2<PopupManager3>.Instance.SendClosePopup();
        }

        public void SetNickNameText(string nick_name)
		{
            NumberFormatting.SetTextColorByTier(nick_name, _user_nick_name_text);

        }

        public void OnSignalUpdateBalance(HSVariant2 args)
        {
			UpdateBalance();
		}

        private void UpdateMembershipCard()
        {
            _membershipCard.SetDisp(MembershipStatus.GetMembershipChecked());
        }

        public void OnSignalDiamondUpdate(HSVariant2 args)
        {
            UpdateScaledBalance();
        }

        public void ResetDisplayState()
        {
      
        }

        public void UpdateUserID()
        {
        }

        public void OpenMembershipStore()
        {
            Singleton2<PopupManager3>.Instance.SendClosePopup();
        }

        public void OnSignalMyProfileUpdate(HSVariant2 args)
        {
            UpdateUserAvatar(Singleton2<UserAccount>.Instance.GetAvatarUrl());
            UpdateNickName(Singleton2<UserAccount>.Instance.GetNickname());
        }

        public void UpdateDiamond()
        {
          
        }

        /// <summary>
        /// avatarHashCode is not read; the image is built from the account's stored avatar data and
        /// active membership, and the widget also gets the nickname. Same effect as
        /// UpdateUserAvatar.
        /// </summary>
        public void ApplyUserAvatar(string avatarHashCode)
        {
            if (UnityExtensions.IsValid(_avatarUi))
            {
                _avatarUi.SetProfileImage(new ProfileImage(Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership()));
                _avatarUi.SetNickName(Singleton2<UserAccount>.Instance.GetNickname());
            }
        }

		/// <summary>
		/// Standalone builds open an external URL from a translated key picked by panel type; other
		/// builds open a popup only for live_event and slot_casino, so club and passport do nothing
		/// there.
		/// </summary>
		public void OnClickDownloadContent()
		{
			if (AppEnvironment.IsStandaloneBuild())
			{
				ApiClient.OpenExternalUrl(_panel_type == PanelType.live_event ? Singleton2<LocalizationManager>.Instance.Translate("label_game_history_inprogress") : Singleton2<LocalizationManager>.Instance.Translate("Load"));
				return;
			}

			if (_panel_type == PanelType.live_event)
			{
                Singleton2<PopupManager3>.Instance.OpenUrlCallback(Singleton2<LocalizationManager>.Instance.GetLocalizedText("D2"), Singleton2<LocalizationManager>.Instance.GetLocalizedText("application/vnd.ms-excel"));
				return;
			}

			if (_panel_type == PanelType.slot_casino)
			{
				Singleton2<PopupManager3>.Instance.OpenUrlCallback(Singleton2<LocalizationManager>.Instance.GetLocalizedText("{0}_content"), Singleton2<LocalizationManager>.Instance.GetLocalizedText("video/x-ms-wmx"));
			}
		}

        /// <summary>
        /// Standalone builds open the live-event link for live_event panels and the passport link
        /// for any other; other builds show a titled popup only for live_event and passport.
        /// </summary>
        public void OnClickInformation()
        {
            if(AppEnvironment.IsStandaloneBuild())
			{
				ApiClient.OpenExternalUrl(_panel_type == PanelType.live_event ? Singleton2<LocalizationManager>.Instance.Translate("link_live_envent") : Singleton2<LocalizationManager>.Instance.Translate("link_passport"));
				return;
			}

			if (_panel_type == PanelType.live_event)
			{
				Singleton2<PopupManager3>.Instance.OpenUrlCallback(Singleton2<LocalizationManager>.Instance.Translate("btn_live_event_info"), Singleton2<LocalizationManager>.Instance.Translate("link_live_envent"));
				return;
			}

			if (_panel_type == PanelType.passport)
			{
				Singleton2<PopupManager3>.Instance.OpenUrlCallback(Singleton2<LocalizationManager>.Instance.Translate("btn_passport_info"), Singleton2<LocalizationManager>.Instance.Translate("link_passport"));
			}

		}

        public void UpdateUserAvatar(string avatarHashCode)
		{
			if (UnityExtensions.IsValid(_avatarUi))
			{
                _avatarUi.SetProfileImage(new ProfileImage(Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership()));
                _avatarUi.SetNickName(Singleton2<UserAccount>.Instance.GetNickname());
            }
        }

        public void OnClickShowDiamondShop()
        {
            NetworkHub.Sender.PurchaseBefore();
        }

        public void ResetPanelView()
        {
        }

        /// <summary>
        /// Detaches the handlers added in OnEnable so signals stop reaching a disabled bar.
        /// </summary>
        private void OnDisable()
        {
            RegisterSignals(false);
        }

		public void UpdateNickName(string nickName)
		{
            NumberFormatting.SetTextColorByTier(nickName, _user_nick_name_text);
        }

        /// <summary>
        /// Unity stores enum fields by value, so reordering these would change which panel a saved
        /// scene or prefab selects.
        /// </summary>
        public enum PanelType
        {
            club,
            live_event,
            passport,
            slot_casino
        }
    }
}
