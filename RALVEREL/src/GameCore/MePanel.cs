/*
 * Drives the account panel. It fills an avatar widget, the nickname and member-id texts, a
 * three-way membership badge, an inbox alert and five currency readouts from the UserAccount and
 * DataManager singletons, and routes button clicks to PopupManager3 or to network requests. Unity
 * calls Awake, then OnEnable, then Start. OnEnable binds five EventRouter signals through
 * ReconnectSlot(true) and redraws everything, and OnDisable unbinds them. Start subscribes
 * OnRecv_PokerCraftLogin to the network messenger, so the request sent by OnClickPokerCraft
 * returns there and opens an external URL. The _pokerCraftShown option, set true on the first
 * click, hides the marker next to that button.
 */
namespace RALVEREL
{
    using System;
    using System.Reflection;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    public class MePanel : MonoBehaviour, IPanelController
    {
        [SerializeField]
        private UIAvatar _avatarUi;

        [SerializeField]
        private Text _user_nickname_text;

        [SerializeField]
        private Text _user_id_text;

        //품격
        [SerializeField]
        private GameObject[] _membership_objs;
        [SerializeField]
        private GameObject _inbox_alert;

        [SerializeField]
        private GameObject _pokerCraftGo;

        [SerializeField]
        private GameObject _newPokerCraftGo;

        [SerializeField]
        private GameObject _refer_a_friend_btn_obj;

        [SerializeField]
        private GameObject _refer_a_friend_alert_obj;

        [SerializeField]
        private GGTextWithIcn _currency_dollar_text;

        [SerializeField]
        private GGTextWithIcn _currency_livetickets_text;

        [SerializeField]
        private GGTextWithIcn _currency_stage_1_tickets_text;

        [SerializeField]
        private GGTextWithIcn _currency_stage_2_tickets_text;

        [SerializeField]
        private GGTextWithIcn _currency_stage_final_tickets_text;

        [SerializeField]
        private GameObject _coupon_obj;

        /// <summary>
        /// Created in Start and disposed in OnDestroy rather than following OnEnable and OnDisable,
        /// so the login response is still handled while the panel is hidden.
        /// </summary>
        private MessageSubscriber _socketSubscriber;

        /// <summary>
        /// True once the PokerCraft button has been clicked. While it is false and
        /// DataManager.PokerCraftBtn is on, _newPokerCraftGo is shown.
        /// </summary>
        private PersistentBoolOption _pokerCraftShown;
        private void Awake()
        {
            // Keyed "NewPokerCraft"; OnClickPokerCraft sets its Value to true.
            _pokerCraftShown = new PersistentBoolOption("NewPokerCraft", true, false);
            _pokerCraftShown.OnValueChanged.AddListener(OnPokerCraftShownValueChanged);
            // The handler is also run once here so the marker has a correct first state before any
            // value change.
            OnPokerCraftShownValueChanged(_pokerCraftShown.Value);
        }

        /// <summary>
        /// Bound to the UpdateMyProfile signal. The payload is ignored and every value is re-read
        /// from UserAccount, which lets OnSignalUpdateMembership reuse this call.
        /// </summary>
        public void OnSignalUpdateMyProfile(HSVariant2 signal)
        {
            UpdateNickName(Singleton2<UserAccount>.Instance.GetNickname());
            if (UnityExtensions.IsValid(_avatarUi))
            {
                _avatarUi.SetProfileImage(new ProfileImage(Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership()));
                _avatarUi.SetNickName(Singleton2<UserAccount>.Instance.GetNickname());
                _avatarUi.SetCountryCode(Singleton2<UserAccount>.Instance.GetCountryCode());
            }
        }

        public void UpdateNickName(string nickName)
        {
            // With no bound text component the nickname is skipped. Otherwise both the nickname
            // and the component are handed to NumberFormatting.SetTextColorByTier.
            if (null == this._user_nickname_text)
                return;

            NumberFormatting.SetTextColorByTier(nickName, this._user_nickname_text);
        }

        public void OnClickLiveTicketHistoryPopup()
        {
            Singleton2<PopupManager3>.Instance.OpenLiveTicketDetailPopup();
        }

        public void OnClickHandHistory()
        {
            Singleton2<PopupManager3>.Instance.OpenMyTournamentPopup();
        }

        public void OnSignalUpdateBalance(HSVariant2 signal)
        {
            DispMyCurrency();
        }

        /// <summary>
        /// Full profile redraw run from OnEnable: avatar, nickname, formatted member id, membership
        /// badge and inbox alert. Each optional UI reference is checked before use, so a panel
        /// missing some of them still draws the rest.
        /// </summary>
        public void ShowProfile()
        {
            if (UnityExtensions.IsValid(_avatarUi))
            {
                _avatarUi.SetProfileImage(new ProfileImage(Singleton2<UserAccount>.Instance.Data._avatarData, Singleton2<UserAccount>.Instance.GetActiveMembership()));
                _avatarUi.SetNickName(Singleton2<UserAccount>.Instance.GetNickname());
                _avatarUi.SetCountryCode(Singleton2<UserAccount>.Instance.GetCountryCode());
            }

            if (_user_nickname_text)
            {
                NumberFormatting.SetTextColorByTier(Singleton2<UserAccount>.Instance.GetNickname(), _user_nickname_text);
            }

            if (_user_id_text)
            {
                this._user_id_text.text = NumberFormatting.FormatMemberId(Singleton2<UserAccount>.Instance.GetUserId(), null);
            }

            UpdatePasswordButton();
            UpdateMembership();
            UpdateNickName(Singleton2<UserAccount>.Instance.GetNickname());

            // Index 0 is the same alert query that Slot_OnSignal_InBox makes for the UpdateAlert
            // signal.
            _inbox_alert?.gameObject.SetActive(FSMonoSingleton<DataManager>.Instance.Alert_IsOnInbox(0));
        }

        /// <summary>
        /// A stageIndex of 0, 1 or 2 matches the three stage ticket readouts filled by
        /// GetTicketBalance(0..2). The stage's ticket number is looked up first and passed along
        /// with the index.
        /// </summary>
        public void OnClickTicketHistoryPopup(int stageIndex)
        {
            int ticketNo = Singleton2<UserAccount>.Instance.GetTicketNo(stageIndex);

            Singleton2<PopupManager3>.Instance.ShowTicketDetailPopup(ticketNo, stageIndex);
        }

        private void OnRecv_PokerCraftLogin(ProfileMessages.P_PokerCraft_Login_RES res)
        {
            // Any error code stops after the popup, so no URL is opened.
            if (ErrorCode2.no_error != res.err_cd)
            {
                //메시지로 뛰움을 알린다.
                ErrorPopups.ShowErrorCode((int)res.err_cd, MethodBase.GetCurrentMethod().Name, 0, -1L, "");
                return;
            }

            string url = string.Empty;
            // Club_No defaults to 0, and only a positive value adds the club parameter. For
            // example, club 12 gives PokerCraftUrl + "?token=" + key + "&club=12". A value of 0
            // leaves url empty, so the check below builds the token-only form.
            int clubId = PrefsStore.GetInt("Club_No", 0);
            if (clubId > 0)
            {
                url = string.Format("{0}?token={1}&club={2}", FSMonoSingleton<DataManager>.Instance.PokerCraftUrl, res.pokercraft_session_key, clubId);
            }

            if (string.IsNullOrEmpty(url))
            {
                url = FSMonoSingleton<DataManager>.Instance.PokerCraftUrl + "?token=" + res.pokercraft_session_key;
            }
            ApiClient.OpenExternalUrl(url);
        }

        /// <summary>
        /// Reads the same five values as DispMyCurrency. Here the dollar amount uses
        /// FormatSignedChips with true and ScalingMode.Auto, and the three stage readouts pass
        /// false as the last argument.
        /// </summary>
        public void RefreshCurrencyTexts()
        {
            // These draw parameters differ from the ones in DispMyCurrency.
            _currency_dollar_text.SetText(NumberFormatting.FormatSignedChips(Singleton2<UserAccount>.Instance.GetTDollarBalance(), true, ScalingMode.Auto), 801f, 781f, 1193f, null, true);
            _currency_livetickets_text.SetText(NumberFormatting.FormatGrouped(Singleton2<UserAccount>.Instance.GetLiveTicketBalance()), 1893f, 339f, 1764f, null, true);

            _currency_stage_1_tickets_text.SetText(NumberFormatting.FormatGrouped(Singleton2<UserAccount>.Instance.GetTicketBalance(0)), 112f, 1034f, 575f, null, false);
            _currency_stage_2_tickets_text.SetText(NumberFormatting.FormatGrouped(Singleton2<UserAccount>.Instance.GetTicketBalance(1)), 620f, 207f, 1535f, null, false);
            _currency_stage_final_tickets_text.SetText(NumberFormatting.FormatGrouped(Singleton2<UserAccount>.Instance.GetTicketBalance(2)), 759f, 640f, 666f, null, false);
        }

        /// <summary>
        /// Unbinds the five signal handlers, so profile, membership, alert or balance signals do
        /// not redraw a disabled panel.
        /// </summary>
        private void OnDisable()
        {
            ReconnectSlot(false);
        }

        public void OnClickShowReferAFriendEvent()
        {
            NetworkHub.Sender.GetReferFriendEvent();
        }

        public void Renewal(bool bImmediately)
        {
        }

        /// <summary>
        /// Empty body. ShowProfile calls it on every redraw, so anything added here runs on each
        /// OnEnable.
        /// </summary>
        public void UpdatePasswordButton()
        {
        }

        public void OnReconnect()
        {
        }

        /// <summary>
        /// Binds signals first, then redraws profile, balances and the refer-a-friend alert from
        /// current singleton data. The PokerCraft button is re-synced with
        /// DataManager.PokerCraftBtn every time the panel is enabled.
        /// </summary>
        private void OnEnable()
        {
            ReconnectSlot(true);
            ShowProfile();
            DispMyCurrency();
            UpdateReferAFriendAlert();

            if (_pokerCraftGo != null)
            {
                _pokerCraftGo.SetActive(FSMonoSingleton<DataManager>.Instance.PokerCraftBtn);
            }
        }

        private void Start()
        {
            // The refer-a-friend button and the coupon entry are hidden whenever
            // AppEnvironment.IsCheckLiveSite() returns true.
            if (null != _refer_a_friend_btn_obj)
            {
                _refer_a_friend_btn_obj.SetActive(!AppEnvironment.IsCheckLiveSite());
            }
            _coupon_obj.SetActive(!AppEnvironment.IsCheckLiveSite());
            // Subscribing here rather than in OnEnable keeps a single subscription for the
            // object's lifetime, and OnDestroy disposes it.
            _socketSubscriber = new MessageSubscriber(NetworkHub.Messenger);
            _socketSubscriber.Subscribe<ProfileMessages.P_PokerCraft_Login_RES>(OnRecv_PokerCraftLogin);
        }

        public void OnClickLogOut()
        {
            // If a table socket is present and its seat index is above 0, logout is blocked: a
            // confirm message is shown and nothing is sent.
            if (NetworkBridge.TryGetSocket(out ITableClient tableClient)
                && 0 < tableClient.GetSeatIndex())
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_progress_table"), MessageBoxKind.Confirm, -1L);
                return;
            }

            // Otherwise a yes/no box asks first. Only Yes sends Logout, and any other return code
            // does nothing in this callback.
            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("title_log_out_popup"), Singleton2<LocalizationManager>.Instance.Translate("msg_log_out"),
                Singleton2<LocalizationManager>.Instance.Translate("btn_log_out"), Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"), delegate (YesNoUnknown returnCode, object a)
                    {
                        if (returnCode == YesNoUnknown.Yes) NetworkHub.Sender.Logout();
                    }, null, SizeCategory.Small, PopupCode.Common);
        }

        public void OnClickTDollarHistoryPopup()
        {
            Singleton2<PopupManager3>.Instance.OpenTDollarDetail();
        }

        private void OnDestroy()
        {
            // Null-conditional because _socketSubscriber is only created in Start, which may not
            // have run. Removing the listener stops the option from calling back into a destroyed
            // panel.
            _pokerCraftShown?.OnValueChanged.RemoveListener(OnPokerCraftShownValueChanged);
            _socketSubscriber?.Dispose();
        }

        public void OnClickPokerCraft()
        {
            // Marked as shown before any check, so the marker disappears even when the feature is
            // off or the user has no membership.
            _pokerCraftShown.Value = true;
            if (!FSMonoSingleton<DataManager>.Instance.PokerCraftBtn)
                return;

            // Membership 0 opens the membership popup instead of logging in. Any other value sends
            // the login request, whose response arrives in OnRecv_PokerCraftLogin.
            if (Singleton2<UserAccount>.Instance.GetActiveMembership() == 0)
            {
                Singleton2<PopupManager3>.Instance.ShowSlotCasinoMembership(null);
                return;
            }

            NetworkHub.Sender.LoginPokerCraft();
        }

        /// <summary>
        /// Called from OnEnable and on each UpdateBalance signal. It reads all five balances from
        /// UserAccount, taking stage tickets by index 0, 1 and 2, and the four ticket readouts
        /// share one set of draw parameters.
        /// </summary>
        public void DispMyCurrency()
        {
            _currency_dollar_text.SetText(NumberFormatting.FormatSignedChips(Singleton2<UserAccount>.Instance.GetTDollarBalance(), false, ScalingMode.NotScaled), 452f, 82f, 0f, null, true);
            _currency_livetickets_text.SetText(NumberFormatting.FormatGrouped(Singleton2<UserAccount>.Instance.GetLiveTicketBalance()), 350f, 75f, 0f, null, true);
            _currency_stage_1_tickets_text.SetText(NumberFormatting.FormatGrouped(Singleton2<UserAccount>.Instance.GetTicketBalance(0)), 350f, 75f, 0f, null, true);
            _currency_stage_2_tickets_text.SetText(NumberFormatting.FormatGrouped(Singleton2<UserAccount>.Instance.GetTicketBalance(1)), 350f, 75f, 0f, null, true);
            _currency_stage_final_tickets_text.SetText(NumberFormatting.FormatGrouped(Singleton2<UserAccount>.Instance.GetTicketBalance(2)), 350f, 75f, 0f, null, true);
        }

        public void OnClickGameSetting()
        {
            Singleton2<PopupManager3>.Instance.ShowTableSetting(0L);
        }

        public void OnClickCoupon()
        {
            Singleton2<PopupManager3>.Instance.ShowCouponInput();
        }

        /// <summary>
        /// Called with true from OnEnable and with false from OnDisable, so these five handler
        /// bindings are toggled together as one set.
        /// </summary>
        private void ReconnectSlot(bool bToSet)
        {

            EventRouter.Register(bToSet, SignalNames.UpdateMyProfile, new NamedSignal.SignalHandler(this.OnSignalUpdateMyProfile));
            EventRouter.Register(bToSet, SignalNames.UpdateMembership, new NamedSignal.SignalHandler(this.OnSignalUpdateMembership));

            EventRouter.Register(bToSet, SignalNames.UpdateAlert, new NamedSignal.SignalHandler(this.Slot_OnSignal_InBox));
            EventRouter.Register(bToSet, SignalNames.UpdateReferAFriendAlert, new NamedSignal.SignalHandler(this.UpdateReferAFriendAlert));

            EventRouter.Register(bToSet, SignalNames.UpdateBalance, new NamedSignal.SignalHandler(this.OnSignalUpdateBalance));
        }

        /// <summary>
        /// Only activation does anything. It re-syncs the PokerCraft button, requests the tdollar
        /// balance and tracks a panel-opened analytics event for this type; false is ignored.
        /// </summary>
        public void SetActivePanel(bool bActive)
        {
            if (bActive)
            {
                if (UnityExtensions.IsValid(_pokerCraftGo))
                {
                    _pokerCraftGo.SetActive(FSMonoSingleton<DataManager>.Instance.PokerCraftBtn);
                }

                NetworkHub.Sender.GetBalance(CurrencyFlags.tdollar);
                Singleton2<AnalyticsManager>.Instance.TrackEvent(new PanelOpenedMessage(GetType()));
            }
        }

        private void UpdateMembership()
        {
            // Badge objects are indexed 0 for platinum, 1 for standard and 2 for none, so the
            // array needs at least three entries. Exactly one is shown for those tiers, and any
            // other TicketTier value hides all three.
            TicketTier membership = MembershipStatus.GetMembershipChecked();
            _membership_objs[0].SetActive(TicketTier.platinum == membership);
            _membership_objs[1].SetActive(TicketTier.standard == membership);
            _membership_objs[2].SetActive(membership == TicketTier.none);
        }

        public void Slot_OnSignal_InBox(HSVariant2 signal)
        {
            _inbox_alert?.gameObject.SetActive(FSMonoSingleton<DataManager>.Instance.Alert_IsOnInbox(0));
        }

        /// <summary>
        /// Unlike Slot_OnSignal_InBox, this queries Alert_IsOnInbox with 1, and ReconnectSlot does
        /// not bind it.
        /// </summary>
        public void OnSignalUpdateInbox(HSVariant2 signal)
        {
            _inbox_alert?.gameObject.SetActive(FSMonoSingleton<DataManager>.Instance.Alert_IsOnInbox(1));
        }

        private void OnPokerCraftShownValueChanged(bool value)
        {
            // The bool argument is ignored and the option's current Value is read instead. The
            // marker shows only while the feature flag is on and the button has not been clicked.
            _newPokerCraftGo.SetActive(FSMonoSingleton<DataManager>.Instance.PokerCraftBtn && !_pokerCraftShown.Value);
        }

        public void OnClickHelp()
        {
            Singleton2<PopupManager3>.Instance.ShowHelpPopup();
        }

        public void OnClickLanguage()
        {
            Singleton2<PopupManager3>.Instance.OpenChangeLanguagePopup();
        }

        public void OnClickEditProfile()
        {
            Singleton2<PopupManager3>.Instance.ShowProfileSetting();
        }

        public void OnClickShowInbox()
        {
            Singleton2<PopupManager3>.Instance.ShowInBoxPopup(0);
        }

        public void OnClickMembership()
        {
            // Only sends SendClosePopup to PopupManager3.
            Singleton2<PopupManager3>.Instance.SendClosePopup();
        }

        /// <summary>
        /// Updates the badge first and then runs the full profile redraw, since the avatar's
        /// ProfileImage is also built from the active membership.
        /// </summary>
        public void OnSignalUpdateMembership(HSVariant2 signal)
        {
            UpdateMembership();
            OnSignalUpdateMyProfile(signal);
        }

        public void InitPanel(int safeAreaY)
        {
        }

        /// <summary>
        /// The null default lets OnEnable call this directly while it keeps the signal-handler
        /// shape bound for UpdateReferAFriendAlert. The alert follows
        /// refer_gift_info.is_enable_refer_friend_referrer_reward.
        /// </summary>
        public void UpdateReferAFriendAlert(HSVariant2 signal = null)
        {
            _refer_a_friend_alert_obj?.SetActive(FSMonoSingleton<DataManager>.Instance.refer_gift_info.is_enable_refer_friend_referrer_reward);
        }
        public void OnClickShareTest()
        {
        }

        public void OnReset()
        {
        }
    }
}
