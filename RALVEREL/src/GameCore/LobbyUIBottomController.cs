/*
 * Drives the lobby's bottom tab bar and its alert badges. A toggle index doubles as a LobbyTab
 * value: OnClick forwards it to the LobbyUISlideController, and LobbyUISlideScrollSync turns the
 * toggle on after a scroll without calling SetPage. Inbox and refer-a-friend badges read
 * DataManager state when the bar is enabled and again on the UpdateAlert and
 * UpdateReferAFriendAlert signals, which are listened to only while enabled. Awake creates two
 * stored bool options whose change handlers show or hide the refer-a-friend entry and the
 * slot/casino marker. Start binds the inbox notification wrapper's Active to the view model's
 * IsInbox.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Serialization;
using UnityEngine.SocialPlatforms;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Contexts;

namespace RALVEREL
{
    public class LobbyUIBottomController : MonoBehaviour
    {
        #region Fields

        /// <summary>
        /// The array order must follow LobbyTab, since OnClick casts the index to that enum.
        /// </summary>
        [SerializeField] private Toggle[] _toggles = null;
        [SerializeField] private LobbyUISlideController _parent = null;
        [SerializeField] private Text _membership_zone_text = null;
        [SerializeField] private GameObject _me_inbox_alert = null;
        [SerializeField] private GameObject _refer_a_friend_obj = null;
        [SerializeField] private GameObject _refer_a_friend_alert_obj = null;

        [SerializeField]
        private GameObjectWrapper _meInboxNotification;

        [Header("Slot/Casino")]
        [SerializeField] private GameObject _slotCasinoNewObj;

        private PersistentBoolOption ReferAFriendMark = null;
        private PersistentBoolOption AlertNewSlotCasino = null;

        #endregion Fields

        #region UnityOverride

        /// <summary>
        /// Badges are refreshed here because no signal reaches this controller while it is
        /// disabled.
        /// </summary>
        private void OnEnable()
        {
            SetNoticeListener(true);

            CheckReferAFriendAlert();
            SetMeInboxNotificationActive();
        }

        public void OnClick(int object_index)
        {
            // A call for a toggle that is off does nothing, so only a tab that is on changes the
            // page.
            if (_toggles[object_index].isOn == false)
                return;
            
            SetEnableBtn(object_index);
            _parent.SetPage((LobbyTab)object_index, false);
        }

        public void LobbyUISlideScrollSync(int index)
        {
            // The page has already moved by scrolling, so the parent is notified and only the
            // toggle is updated.
            _parent.OnSelectedPanel();
            SetEnableBtn(index);
        }

        private void OnReferAFriendMarkChange(bool active_value)
        {
            // On the live site the entry stays hidden whatever the stored value is.
            _refer_a_friend_obj.SetActive(!AppEnvironment.IsCheckLiveSite() && active_value);
        }

        private void OnAlertNewSlotCasinoChange(bool value)
        {
            // The marker shows while the stored value is false and hides once it becomes true.
            _slotCasinoNewObj.SetActive(!value);
        }

        private void Start()
        {
            _membership_zone_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_membership_zone"));
            
            NetworkHub.Sender.SendNotification(0, false);
            SessionController model = Context.GetApplicationContext().GetContainer().Resolve<SessionController>();

            // Set the data context
            this.SetDataContext(model.Model);
            // Create the Bindings
            var bindingSet = this.CreateBindingSet<LobbyUIBottomController, NotificationBadge_VM>(model.Model);
            // One-way binding: IsInbox changes set the wrapper's Active, but nothing is written
            // back.
            bindingSet.Bind<GameObjectWrapper>(_meInboxNotification).For<bool>(v => v.Active)
                                                                         .To<ObsProperty<bool>>(vm => vm.IsInbox).OneWay();
            bindingSet.Build();
        }

        private void OnDisable()
        {
            SetNoticeListener(false);
        }

        #endregion UnityOverride

        #region NoticeEvents

        private void OnEventUpdateAlert(HSVariant2 noti)
        {
            SetMeInboxNotificationActive();
        }

        private void OnEventUpdateReferAFriendAlert(HSVariant2 noti = null)
        {
            CheckReferAFriendAlert();
        }

        #endregion NoticeEvents

        /// <summary>
        /// true makes every toggle clickable; false locks all of them.
        /// </summary>
        public void BottomButtomClickLock(bool active)
        {
            for (int i = 0, size = this._toggles.Length; i < size; ++i)
            {
                _toggles[i].interactable = active;
            }
        }

        public void SetEnableBtn(int index)
        {
            _toggles[index].isOn = true;
        }

        private void CheckReferAFriendAlert()
        {
            // On the live site the alert keeps the hidden state set in Awake.
            if (AppEnvironment.IsCheckLiveSite())
                return;

            if (!UnityExtensions.IsValid(_refer_a_friend_alert_obj))
                return;

            _refer_a_friend_alert_obj.SetActive(FSMonoSingleton<DataManager>.Instance.refer_gift_info.is_enable_refer_friend_referrer_reward);
        }

        private void SetMeInboxNotificationActive()
        {
            if (!UnityExtensions.IsValid(_me_inbox_alert))
                return;

            _me_inbox_alert.gameObject.SetActive(FSMonoSingleton<DataManager>.Instance.Alert_IsOnInbox(0));
        }

        public void ClearToggle(int page)
        {
            // Only turns the toggle off; the page is not changed.
            _toggles[page].isOn = false;
        }

        private void SetNoticeListener(bool add)
        {
            // Both signals get the same add flag, so they are registered or removed together.
            EventRouter.Register(add, SignalNames.UpdateAlert, OnEventUpdateAlert);

            EventRouter.Register(add, SignalNames.UpdateReferAFriendAlert, OnEventUpdateReferAFriendAlert);
        }

        #region Init

        private void Awake()
        {
            // Both refer-a-friend objects start hidden; the entry is shown again below only off
            // the live site with the stored value true.
            _refer_a_friend_obj.SetActive(false);
            _refer_a_friend_alert_obj.SetActive(false);
            AlertNewSlotCasino = new PersistentBoolOption("Alerted_New_SlotCasino", true, false);
            // The listener is attached before the first read, so later changes to the stored value
            // update the marker.
            AlertNewSlotCasino.OnValueChanged.AddListener(OnAlertNewSlotCasinoChange);

            _slotCasinoNewObj.SetActive(!AlertNewSlotCasino.Value);

            ReferAFriendMark = new PersistentBoolOption("Popup_Refer_A_Friend_Mark", true, true);
            ReferAFriendMark.OnValueChanged.AddListener(OnReferAFriendMarkChange);
            _refer_a_friend_obj.SetActive((!AppEnvironment.IsCheckLiveSite() && ReferAFriendMark.Value));
        }

        #endregion Init
    }
}
