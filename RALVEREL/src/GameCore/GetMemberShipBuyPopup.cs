/*
 * Drives a membership purchase popup that lets the player compare the standard and platinum tiers
 * and pick the next step for the selected one. ShowPopup reads the popup parameters and the
 * current tier, and Start wires the buttons and selects platinum. Each selection runs
 * GetActionType, which combines the current tier, the selected tier, gift status, platform and the
 * pending-downgrade flag into _actionType; DataBind_ButtonStatus then chooses the visible button
 * and the description text. OnClickConfirm branches on that same stored _actionType to buy,
 * upgrade, downgrade, revert or close, and reports each step to the Rum log.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Loxodon.Framework.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RALVEREL.Rum;

namespace RALVEREL
{
    public class GetMemberShipBuyPopup : FullPopupMonoBehaviour
    {
        /// <summary> 사용할 버튼입니다 </summary>
        [SerializeField] private Button _confirmButton;
        /// <summary>
        /// The cancel and revert buttons are wired to OnClickConfirm as well, so what a click does
        /// depends on _actionType, not on which button was pressed.
        /// </summary>
        [SerializeField] private Button _cancelButton;
        [SerializeField] private Button _revertButton;
        
        /// <summary> 멤버십 마크 하항 버튼입니다. </summary>
        [SerializeField] private Button _benefitButton;
        
        /// <summary> 멤버십 bool에 따른 값을 셋팅해줌. </summary>
        [SerializeField] private GGToggleGroup _toggle;
        
        /// <summary> 멤버십 표시판 하단 버튼입니다. </summary>
        [SerializeField] private Text _selectText;
        /// <summary>
        /// _selectTrans is the moving highlight, and _standardTrans and _platinumTrans are the
        /// local positions it slides to.
        /// </summary>
        [SerializeField] private Transform _selectTrans;
        [SerializeField] private Transform _standardTrans;
        [SerializeField] private Transform _platinumTrans;
        
        /// <summary> 멤버십 현재상태에 따른 하단 버튼i(GameObject.Active) </summary>
        [SerializeField] private GameObject[] _standardStatusGo;
        /// <summary> 멤버십 현재상태에 따른 하단 버튼(GameObject.Active) </summary>
        [SerializeField] private GameObject[] _platinumStatusGo;
        
        /// <summary>
        /// 기존 멤버십 상태에 따른 값
        /// </summary>
        [Serializable]
        public enum _eMemberShipStatus
        {
            None = 0,    // 값이 없음.
            Current = 1, // 현재 멤버십임.
            /// <summary>
            /// Downgrade and Upgrade describe a tier relative to the one the player holds. Each
            /// value is also cast to int and used as an index into _standardStatusGo and
            /// _platinumStatusGo, so those arrays need at least four entries.
            /// </summary>
            Downgrade = 2,
            Upgrade = 3,        
        }
          
        /// <summary> 멤버십 변경에 필요한 Action Type </summary>
        public enum MembershipActionType : byte {
            /// <summary> 기본 처리 불가. </summary>
            None = 0,
            /// <summary> 신규 구매 진행 가능 </summary>
            Purchase = 1,
            /// <summary> 멤버십 관리 페이지로 이동. </summary>
            ManagePage = 2,
            /// <summary> 다운그레이드 유보 상태 취소. </summary>
            PlatinumRevert = 3,
            /// <summary> 멤버십 업그레이드 가능. </summary>
            Upgrade = 4,
            /// <summary> 멤버십 다운그레이드 가능. </summary>
            Downgrade = 5,
            /// <summary> 멤버십 다운그레이드 취소 가능. </summary>
            DowngradeReserved = 6,   
        }
        
        /// <summary>
        /// Restore entry point, hidden by ShowPopup on Windows. OnClickRestore only acts on Android
        /// and iOS.
        /// </summary>
        [SerializeField]
        private GameObject _restoreGo;

        [SerializeField] private Text _descText;
        [SerializeField] private GameObject _slotCasinoEventGo;

        /// <summary>
        /// These per-tier states are set only in ShowPopup and are used for the status indicators
        /// and the log messages, not for choosing an action.
        /// </summary>
        private _eMemberShipStatus _standardStatus = _eMemberShipStatus.None;
        private _eMemberShipStatus _platinumStatus = _eMemberShipStatus.None;
        /// <summary>
        /// Copied from the "is_unable_purchase" popup parameter. When true, OnClickConfirm stops at
        /// the not-available popup.
        /// </summary>
        private bool _isUnablePurchase = false;
        /// <summary>
        /// Copied from "isDownReserve". GetActionType reads it to turn a downgrade into
        /// DowngradeReserved, or PlatinumRevert on iOS, so it must be set before a selection is
        /// evaluated.
        /// </summary>
        private bool _downReserve = false;
        /// <summary>
        /// Result of the most recent OnClickMemberShip. It is shared by the button binding, the
        /// confirm handler, EvalActionType and the downgrade-cancel callback.
        /// </summary>
        private MembershipActionType _actionType;
                
        #region LoxPopup 공통

        /// <summary>
        /// 코인샵 비고 문구 출력
        /// </summary>
        private void ActionMember_CoinShopMessage()
        {
            // The same expiry text is inserted into both messages. Only the auto-renew flag
            // decides between "next payment" and "cancel payment".
            string expireDate = MembershipStatus.GetExpireDateText("-");

            bool cancelDowngrade = MembershipStatus.IsAutoRenewCanceled(false);
            string msg = ""; 
            if (!cancelDowngrade)
            {
                msg = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_next_payment"), expireDate);
            }
            else
            {
                msg = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_cancel_payment"), expireDate);
            }

            _descText.text = msg;
        }
        
        
        /// <summary>
        /// Maps the stored action to the change type that PurchaseManager expects. For example,
        /// PlatinumRevert gives downgrade_cancel and Downgrade gives downgrade_reserve. None,
        /// ManagePage and DowngradeReserved throw, and OnClickConfirm's general catch logs that as
        /// an exception.
        /// </summary>
        private MembershipChangeType EvalActionType()
        {
            MembershipChangeType changeType = MembershipChangeType.none;
            switch (_actionType)
            {
                case MembershipActionType.Purchase:
                    changeType = MembershipChangeType.none;
                    break;

                case MembershipActionType.PlatinumRevert:
                    changeType = MembershipChangeType.downgrade_cancel;
                    break;
                case MembershipActionType.Upgrade:
                    changeType = MembershipChangeType.upgrade;
                    break;
                case MembershipActionType.Downgrade:
                    changeType = MembershipChangeType.downgrade_reserve;
                    break;

                default:
                    throw new Exception($"actionType error productID: _actionType:{_actionType}");
            }

            return changeType;
        }
        
        public override bool ShowPopup()
        {
            // The popup refuses to open until the purchase system is initialised. It shows the
            // init-failure popup and returns false, so nothing below runs.
            if (!Singleton2<PurchaseManager>.Instance.IsInit)
            {
                Singleton2<PopupManager3>.Instance.ShowIapInitFailed();
                return false;
            }
            
            RectTransform rectTransform = transform.GetComponent<RectTransform>();
            if (null != rectTransform)
                UiTextHelpers.ResetOffsets(rectTransform);

            // Both flags are re-read on every show, so a reused popup picks up the new parameters.
            _isUnablePurchase = _vParam.IsTrue("is_unable_purchase");
            _downReserve = _vParam.IsTrue("isDownReserve");
            
            // The states are reset to None first. A current tier other than standard or platinum
            // therefore leaves both at index 0 of the status arrays.
            _standardStatus = _eMemberShipStatus.None;
            _platinumStatus = _eMemberShipStatus.None;
            
            TicketTier currentType = GetCurrentMembershipType();

            // Example: a standard holder gets Current on standard and Upgrade on platinum, and a
            // platinum holder gets Downgrade on standard and Current on platinum.
            switch(currentType)
            {
                case TicketTier.standard:
                    _standardStatus = _eMemberShipStatus.Current;
                    _platinumStatus = _eMemberShipStatus.Upgrade;
                    break;
                case TicketTier.platinum:
                    _standardStatus = _eMemberShipStatus.Downgrade;
                    _platinumStatus = _eMemberShipStatus.Current;
                    break;
            }
            
            // Only the matching indicator is switched on here. Other entries keep whatever active
            // state they already had.
            _standardStatusGo[(int)_standardStatus].SetActive(true); 
            _platinumStatusGo[(int)_platinumStatus].SetActive(true);
            _restoreGo.SetActive(!AppEnvironment.IsWindowsPlatform());

            return true;
        }

        protected override void Start()
        {
            // base.Start runs first so the base popup setup is done before listeners and the first
            // selection are applied.
            base.Start();

            _confirmButton.onClick.AddListener(OnClickConfirm);
            _cancelButton.onClick.AddListener(OnClickConfirm);
            _revertButton.onClick.AddListener(OnClickConfirm);
            _benefitButton.onClick.AddListener(OnClickBenefit);

            // The open event is resolved from the service container, and its IsActivated flag sets
            // the initial visibility of the event badge.
            CasinoEvent openEvent = ContextHelper.GetServiceContainer().Resolve<EventLobbyModel>().Model.OpenEvent;
            
            if (_slotCasinoEventGo != null)
            {
                _slotCasinoEventGo.SetActive(openEvent.IsActivated);
                // The signal handler is registered only when the badge object exists, because
                // OnCasinoOpenEventInfo only toggles that badge.
                EventRouter.Register(true, SignalNames.CasinoOpenEventInfo, new NamedSignal.SignalHandler(OnCasinoOpenEventInfo));
            }

            // Toggle index 1 is platinum under getMemberShipType. The argument 2 to
            // OnClickMemberShip also selects the platinum label and position, so the popup opens
            // on platinum and binds the action for it.
            _toggle.SetSelect(1, true);
            OnClickMemberShip(2);            
        }

        public override void ClosePopup(bool immediately = false)
        {
            // The signal is unregistered before the base close runs, so no event info reaches the
            // badge after closing.
            EventRouter.Register(false, SignalNames.CasinoOpenEventInfo, new NamedSignal.SignalHandler(OnCasinoOpenEventInfo));
            base.ClosePopup(immediately);
        }

        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.GetMemberShipBuyPopup;
            }
        }

        #endregion //LoxPopup 공통

        #region Button Event
        public void OnClickConfirm()
        {
            // Offline mode returns before anything is logged.
            if (AppEnvironment.IsOfflineMode())
                return;

            try
            {
                // This info is used for the log text and the ownership message. It can be null,
                // and the log message has a shorter form for that case.
                MembershipInfo2 myMembershipInfo = Singleton2<UserAccount>.Instance.GetSubscriptionInfo();
                TicketTier selectMemberShip = getMemberShipType();
                
                // The product id for the selected tier is looked up here and is only passed on to
                // MoveManagementPage.
                string menuURL = Singleton2<PurchaseManager>.Instance.GetMembershipProductId(selectMemberShip);
                ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Click, StepStatus.Start)
                    .AddText("Message", 
                        myMembershipInfo != null ? 
                        $@"UnablePurchase:{_isUnablePurchase} Standard:{_standardStatus} Platinum:{_platinumStatus} DownReserve:{_downReserve} ActionType:{_actionType} selectMemberShip:{selectMemberShip} product_id:{myMembershipInfo.product_id} expireDate:{myMembershipInfo.expire_dt}" 
                        : 
                        $@"UnablePurchase:{_isUnablePurchase} Standard:{_standardStatus} Platinum:{_platinumStatus} DownReserve:{_downReserve} ActionType:{_actionType} selectMemberShip:{selectMemberShip}"
                    )
                    , false);

                // ClientException is used to leave the flow early. Its catch block logs the
                // message at Info level instead of treating it as a failure. Here the plan is
                // managed on another platform, so a notice is shown whose text depends on the kind
                // of plan held.
                if (!isMyMemberShip())
                {
                    string membershipMsg = string.Empty;
                    if (myMembershipInfo.IsSubscription())
                    {
                        membershipMsg = Singleton2<LocalizationManager>.Instance.Translate("msg_membership_pc");
                    }
                    else if (myMembershipInfo.IsConsumable())
                    {
                        membershipMsg = Singleton2<LocalizationManager>.Instance.Translate("msg_membership_aos");
                    }
                    else if (myMembershipInfo.IsLifetimeProduct())
                    {
                        membershipMsg = Singleton2<LocalizationManager>.Instance.Translate("msg_membership_ios");
                    }

                    Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), membershipMsg,
                        Singleton2<LocalizationManager>.Instance.Translate("btn_ok"), "", null, null, SizeCategory.Small, PopupCode.Common);
                    throw new ClientException("ManagerPage");
                }
                
                // The purchase-blocked check comes after the ownership check, so a player with a
                // plan on another platform sees the ownership notice instead.
                if (_isUnablePurchase)
                {
                    Singleton2<PopupManager3>.Instance.ShowMembershipNotAvailable();
                    throw new ClientException("isUnablePurchase");
                }
                
                // The lobby entries are wiped only after both gate checks have passed, just before
                // the platform-specific action runs.
                Singleton2<LobbyController>.Instance.MainLobby.WipeEntries();

                if (AppEnvironment.IsMobile())
                {
                   // Purchase, Upgrade and Downgrade go straight to product fetching with the
                   // change type from EvalActionType. PlatinumRevert first asks for confirmation,
                   // and ManagePage and DowngradeReserved only close the popup.
                   switch (_actionType)
                    {
                        case MembershipActionType.Purchase:
                            Singleton2<PurchaseManager>.Instance.FetchSubscriptionProducts(EvalActionType(), getMemberShipType()); 
                            break;
                        case MembershipActionType.ManagePage:
                            MoveManagementPage(menuURL); 
                            break;
                        case MembershipActionType.PlatinumRevert:
                            ActionAlert_DowngradeCancel();
                            break;
                        case MembershipActionType.Upgrade:
                            Singleton2<PurchaseManager>.Instance.FetchSubscriptionProducts(EvalActionType(), getMemberShipType()); 
                            break;
                        case MembershipActionType.Downgrade:
                            Singleton2<PurchaseManager>.Instance.FetchSubscriptionProducts(EvalActionType(), getMemberShipType()); 
                            break;
                        case MembershipActionType.DowngradeReserved:
                            MoveManagementPage(menuURL); 
                            break;
                    }
                }
                else if (AppEnvironment.IsWindowsPlatform())
                {
                    // On Windows, only tier changes are limited by the "canNoMoreUpDownForPC"
                    // parameter. A first purchase or a manage action goes straight to
                    // PaymentManagement.
                    if (MembershipActionType.Downgrade == _actionType || MembershipActionType.Upgrade == _actionType)
                    {
                        if (_vParam.IsTrue("canNoMoreUpDownForPC"))
                        {
                            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice"),
                                Singleton2<LocalizationManager>.Instance.Translate("msg_limit_up_down_per_month"), "", "", null, null, SizeCategory.Small, PopupCode.Common);
                            throw new ClientException("canNoMoreUpDownForPC");
                        }
                    }

                    PaymentManagement(); 
                }
                
                // Succeeded is logged once the branch returns without throwing. On a platform that
                // is neither mobile nor Windows, that happens right after the lobby wipe.
                ProjectExtensions.SendRumLogNow(
                    RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Click, StepStatus.Succeeded),
                    false);
            }
            catch (ClientException exception)
            {
                ProjectExtensions.SendRumLogNow(
                    RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Click, StepStatus.Info)
                        .AddText("Message", exception.Message),
                    false);
            }
            catch (Exception exception)
            {
                // Unexpected errors, including EvalActionType's throw, are logged with SendRumLog
                // and exception details rather than SendRumLogNow.
                ProjectExtensions.SendRumLog(
                    RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.Click, StepStatus.Exception)
                        .AddExceptionDetail(exception),
                    false);
            }
        }

        private void PaymentManagement()
        {
            // The payment-provider flags come from the popup parameters. The unable-purchase flag,
            // the reserve flag, the current action and the selected tier are passed to the next
            // popup.
            Singleton2<PopupManager3>.Instance.OpenMembershipBuyPopup(_vParam.IsTrue("isBraintreeOfPsp"),_vParam.IsTrue("isXsollaOfSbsc"), _isUnablePurchase, _downReserve, _actionType, getMemberShipType());
        }
        private void MoveManagementPage(string menuURL)
        {
            // The URL only reaches NumberFormatting.NoOp, so this path ends by closing the popup.
            NumberFormatting.NoOp(menuURL);
            OnClickClose();
        }
        
        private void OnClickBenefit()
        {
            Singleton2<PopupManager3>.Instance.ShowMembershipBenefitInfo();
        }

        public void OnClickRestore()
        {
            // The ownership check runs before the offline check. A plan held on another platform
            // therefore shows its notice even offline.
            if (isMyMemberShip() == false)
            {
                string text = string.Empty;
                MembershipInfo2 membershipInfo = MembershipStatus.GetActiveMembership();
                // The notice key is picked by the first matching plan kind. If none matches, the
                // message body stays empty.
                if (membershipInfo.IsSubscription())
                {
                    text = Singleton2<LocalizationManager>.Instance.Translate("msg_membership_pc");
                }
                else if (membershipInfo.IsConsumable())
                {
                    text = Singleton2<LocalizationManager>.Instance.Translate("msg_membership_aos");
                }
                else if (membershipInfo.IsLifetimeProduct())
                {
                    text = Singleton2<LocalizationManager>.Instance.Translate("msg_membership_ios");
                }
                
                Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), text, Singleton2<LocalizationManager>.Instance.Translate("btn_ok"), "", null, null, SizeCategory.Small, PopupCode.Common);
                return;
            }

            if (AppEnvironment.IsOfflineMode())
                return;

            // Android and iOS have separate restore calls. Any other platform does nothing after
            // the checks.
            if (AppEnvironment.IsAndroid())
            {
                Singleton2<PurchaseManager>.Instance.RestoreTransactionsForAndroid();
                return;
            }

            if (AppEnvironment.IsIos())
                Singleton2<PurchaseManager>.Instance.RestoreTransactionsForIos();
        }

        #endregion
                
        #region UI DataBind

        private void DataBind_DowngradeReservedPopupMsg()
        {
            // Shared by the revert and reserved-downgrade states. It shows the pending downgrade
            // with the expiry text inserted.
            string expireDate = MembershipStatus.GetExpireDateText("-");
            string msg = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_pending_downgrade"), expireDate); 
            _descText.text = msg;
        }
        
        private void DataBind_DowngradePossiblePopupMsg()
        {
            string expireDate = MembershipStatus.GetExpireDateText("-");
            string msg = "";
            // Android and iOS messages include the expiry date, and the PC message is used as is.
            // On any other platform the text is cleared to an empty string.
            if (AppEnvironment.IsAndroid())
                msg = string.Format(Singleton2<LocalizationManager>.Instance.Translate("membership_down_info_aos"), expireDate);
            else if (AppEnvironment.IsIos())
                msg = string.Format(Singleton2<LocalizationManager>.Instance.Translate("membership_down_info_ios"), expireDate);
            else if(AppEnvironment.IsWindowsPlatform())
                msg = Singleton2<LocalizationManager>.Instance.Translate("membership_down_info_pc");
            
            _descText.text = msg;
        }


        private void DataBind_UpgradePossiblePopupMsg()
        {
            string msg = "";
            // Upgrade notes are chosen per platform and take no date. On other platforms the
            // description becomes empty.
            if (AppEnvironment.IsAndroid())
                msg = Singleton2<LocalizationManager>.Instance.Translate("membership_up_info_aos");
            else if (AppEnvironment.IsIos())
                msg = Singleton2<LocalizationManager>.Instance.Translate("membership_up_info_ios");
            else if(AppEnvironment.IsWindowsPlatform())
                msg = Singleton2<LocalizationManager>.Instance.Translate("membership_up_info_pc");
            
            _descText.text = msg;
        }

        private void DataBind_PurchaseNotes()
        {
            _descText.text = Singleton2<LocalizationManager>.Instance.Translate("membership_purchase_notes");
        }
        
        private void DataBind_ButtonStatus()
        {
            // Each case shows exactly one of the three buttons, relabels it and then writes the
            // matching description. For None no case matches, so the buttons and text keep their
            // previous state.
            switch (_actionType)
            {
                case MembershipActionType.Purchase:
                    _revertButton.gameObject.SetActive(false);
                    _cancelButton.gameObject.SetActive(false);
                    _confirmButton.gameObject.SetActive(true);
                    _confirmButton.GetComponentInChildren<Text>().text =
                        Singleton2<LocalizationManager>.Instance.Translate("btn_get_memberships");
                    DataBind_PurchaseNotes();
                    break;
                
                case MembershipActionType.ManagePage:
                    _revertButton.gameObject.SetActive(false);
                    _cancelButton.gameObject.SetActive(false);
                    _confirmButton.gameObject.SetActive(true);
                    _confirmButton.GetComponentInChildren<Text>().text =
                        Singleton2<LocalizationManager>.Instance.Translate("btn_manage_subscriptions");
                    ActionMember_CoinShopMessage();
                    break;

                // The revert button is used only for PlatinumRevert, which GetActionType produces
                // only on iOS.
                case MembershipActionType.PlatinumRevert:
                    _confirmButton.gameObject.SetActive(false);
                    _cancelButton.gameObject.SetActive(false);
                    _revertButton.gameObject.SetActive(true);
                    _revertButton.GetComponentInChildren<Text>().text =
                        Singleton2<LocalizationManager>.Instance.Translate("btn_cancel_downgrade");
                    DataBind_DowngradeReservedPopupMsg();
                    break;

                case MembershipActionType.Upgrade:
                    _revertButton.gameObject.SetActive(false);
                    _cancelButton.gameObject.SetActive(false);
                    _confirmButton.gameObject.SetActive(true);
                    _confirmButton.GetComponentInChildren<Text>().text =
                        Singleton2<LocalizationManager>.Instance.Translate("btn_up_membership");
                        DataBind_UpgradePossiblePopupMsg();
                    break;

                // Downgrade and DowngradeReserved both use the cancel button, with different
                // labels and descriptions.
                case MembershipActionType.Downgrade:
                    _revertButton.gameObject.SetActive(false);
                    _confirmButton.gameObject.SetActive(false);
                    _cancelButton.gameObject.SetActive(true);
                    _cancelButton.GetComponentInChildren<Text>().text =
                        Singleton2<LocalizationManager>.Instance.Translate("btn_down_membership");
                    DataBind_DowngradePossiblePopupMsg();
                    break;
                
                case MembershipActionType.DowngradeReserved:
                    _revertButton.gameObject.SetActive(false);
                    _confirmButton.gameObject.SetActive(false);
                    _cancelButton.gameObject.SetActive(true);
                    _cancelButton.GetComponentInChildren<Text>().text =
                        Singleton2<LocalizationManager>.Instance.Translate("btn_pending_downgrade");
                    DataBind_DowngradeReservedPopupMsg();
                    break;
            }
            
            // On Android the reserved-downgrade button stays visible but cannot be pressed, and
            // every other action re-enables it.
            if(AppEnvironment.IsAndroid())
            {
                _cancelButton.interactable = MembershipActionType.DowngradeReserved != _actionType;
            }
        }
        #endregion

        public void OnClickMemberShip(int selectType)
        {
            // Only 1 means standard here, and any other value shows the platinum label and
            // position. The action below, however, comes from the toggle index through
            // getMemberShipType, not from this argument.
            bool isStandardSelect = (selectType == 1);

            _selectText.text = isStandardSelect ? Singleton2<LocalizationManager>.Instance.Translate("label_standard_benefits") : Singleton2<LocalizationManager>.Instance.Translate("label_platinum");
            // The running tween is killed first so quick taps do not stack moves. The highlight
            // then slides over 0.1 seconds with OutQuad easing.
            _selectTrans.DOKill();
            _selectTrans.DOLocalMove(isStandardSelect ? _standardTrans.localPosition : _platinumTrans.localPosition, 0.1f).SetEase(Ease.OutQuad);

            TicketTier currentType = GetCurrentMembershipType();
            TicketTier selectType2 = getMemberShipType();
            
            // A gifted membership counts as no membership for action purposes, so it always leads
            // to Purchase.
            bool isGift = ProductKind2.gift == Singleton2<UserAccount>.Instance.GetCurrentMembership();
            bool ios = AppEnvironment.IsIos();
            
            _actionType = GetActionType(currentType, selectType2, isGift, ios);
            
            // None is logged with every input so the state can be traced. The binding below then
            // leaves the buttons unchanged.
            if(MembershipActionType.None == _actionType)
                Logger.LogLine("GetMembershipPopup", $"EBtnActionType is None. downReserve:{_downReserve}, currentType:{currentType}, selectedType:{selectType2}, giftYn:{isGift}, iosYn:{ios}");
            
            DataBind_ButtonStatus();
        }

        private MembershipActionType GetActionType(TicketTier currentType, TicketTier selectType, bool isGift, bool ios)
        {
            MembershipActionType actionType = MembershipActionType.None;
            // The checks run in order. With no tier or a gift the result is Purchase, the same
            // tier gives ManagePage, choosing platinum gives Upgrade, and anything else is a
            // downgrade.
            if (TicketTier.none == currentType || isGift)
            {
                actionType = MembershipActionType.Purchase;
            }
            else if (selectType == currentType ) 
            {
                actionType = MembershipActionType.ManagePage;
            }
            else if (TicketTier.platinum == selectType)
            {
                actionType = MembershipActionType.Upgrade;
            }
            else
            {
                actionType = MembershipActionType.Downgrade;
                
                // Example: a platinum holder with a pending downgrade who selects standard gets
                // DowngradeReserved on Android or PC, and PlatinumRevert on iOS. Without the
                // pending flag the result stays Downgrade.
                if(_downReserve)
                {
                    actionType = MembershipActionType.DowngradeReserved;
                   
                    if(ios)
                    {
                        actionType = MembershipActionType.PlatinumRevert;
                    }
                }
            }
            
            return actionType;
        }
        
        private TicketTier getMemberShipType()
        {
            // Toggle index 0 means standard, and every other index means platinum.
            return _toggle.GetSelect() == 0 ? TicketTier.standard : TicketTier.platinum;
        }
        
        private TicketTier GetCurrentMembershipType()
        {
            return Singleton2<UserAccount>.Instance.GetActiveMembership();
        }
        
        /// <summary>
        /// Returns true when this platform may manage the plan: when the data is missing, when
        /// there is no tier, when the plan is not a subscription, or when the plan kind matches the
        /// running platform. Only a subscription held on a different platform returns false.
        /// </summary>
        private bool isMyMemberShip()
        {
            MembershipInfo2 subscriptionData = MembershipStatus.GetActiveMembership();
            if (null == subscriptionData)
                return true;	// 구독정보 파싱 에러시 막지 않는다.
            
            if (TicketTier.none == subscriptionData.membership)
                return true;	// 멤버쉽이 없으면 스킵
            
            if (subscriptionData.membership_ty != ProductKind2.subscription)//멤버쉽 타입이 구독 타입인 경우만 체크
                return true;

            // The pairs are subscription with Windows, consumable with Android, and lifetime
            // product with iOS.
            if (subscriptionData.IsSubscription() && AppEnvironment.IsWindowsPlatform())
                return true;
            if (subscriptionData.IsConsumable() && AppEnvironment.IsAndroid()) // And Plan은 And 체크
                return true;
            if (subscriptionData.IsLifetimeProduct() && AppEnvironment.IsIos()) // iOS Plan은 Ios 체크
                return true;

            return false;	// 다른 OS 에서는 상세 관리 양식을 열 수 없다
        }

        public void OnCasinoOpenEventInfo(HSVariant2 noti)
        {
            // A missing "endsIn" key counts as 0, so the badge is hidden. Only a positive value
            // shows it.
            long endDay = 0;
            if (noti.ContainsKey("endsIn"))
            {
                endDay = noti.GetLong("endsIn");
            }

            if (_slotCasinoEventGo != null)
            {
                _slotCasinoEventGo.SetActive(endDay > 0);
            }
        }

        private void ActionAlert_DowngradeCancel()
        {
            // Logs the start of the revert with the current state, using the PlatinumRevert
            // command instead of Click.
            ProjectExtensions.SendRumLogNow(
                RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.PlatinumRevert, StepStatus.Start)
                    .AddText("Message", $"UnablePurchase:{_isUnablePurchase} Standard:{_standardStatus} Platinum:{_platinumStatus} DownReserve:{_downReserve} ActionType:{_actionType}"),
                false);

            string expireDate = MembershipStatus.GetExpireDateText("-");
            string msg = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_downgrade_cancel"), expireDate);
            // The Yes/No answer arrives in onAction_common_alert, so the revert runs only after
            // confirmation.
            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo, Singleton2<LocalizationManager>.Instance.Translate("btn_cancel_downgrade"), msg, Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"), new ModelEventHandler(onAction_common_alert), null, SizeCategory.Small, PopupCode.Common);
        }

        private void onAction_common_alert(YesNoUnknown code, object param)
        {
            // No and Unknown do nothing. On Yes, _actionType is still PlatinumRevert, so
            // EvalActionType yields downgrade_cancel for the fetch.
            if (YesNoUnknown.Yes == code)
            {
                try
                {
                    Singleton2<PurchaseManager>.Instance.FetchSubscriptionProducts(EvalActionType(), getMemberShipType()); 
                }
                catch (Exception exception)
                {
                    // Errors in the callback are caught here and logged as Failed, because they
                    // happen outside OnClickConfirm's try block.
                    ProjectExtensions.SendRumLog(
                        RumLogData.CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.PlatinumRevert, StepStatus.Failed)
                            .AddExceptionDetail(exception),
                        false);
                }
            }
        }
    }

}

// EOF
