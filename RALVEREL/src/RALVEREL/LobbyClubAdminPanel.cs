/*
 * Abstract base for club admin panels that route each admin button to a PopupManager3 call for the
 * current club. Awake creates the persisted "NewPokerCraft" option and shows the new-badge when
 * DataManager enables PokerCraft and the option is still false; Start sets the PokerCraft button's
 * visibility and wires every button. InitData must run before the buttons are used, since each
 * handler passes _clubNo, and subclasses supply ResDataInfo and _time_zone_minute.
 */
using UnityEngine;

namespace RALVEREL
{
    public abstract class LobbyClubAdminPanel : MonoBehaviour
    {
        [SerializeField]
        protected LobbyClubAdminHolder _holder;

        /// <summary>
        /// Zero until InitData sets it; every popup handler sends this number.
        /// </summary>
        protected int _clubNo;

        /// <summary>
        /// Left null until a subclass sets it; while null the time zone button does nothing.
        /// </summary>
        protected short? _time_zone_minute;

        private PersistentBoolOption _pokerCraftShown;

        /// <summary>
        /// Implemented by each concrete panel to apply received club data.
        /// </summary>
        public abstract void ResDataInfo(tortenia.pk_encoder data);

        protected virtual void Start()
        {
            // Visibility follows the DataManager flag, but the click listener below is added in
            // both cases.
            if (FSMonoSingleton<DataManager>.Instance.PokerCraftBtn)
            {
                _holder._pokerCraftButton.gameObject.SetActive(true);
            }
            else
            {
                _holder._pokerCraftButton.gameObject.SetActive(false);
            }

            _holder._pokerCraftButton.onClick.AddListener(OnPokerCraftClicked);
            _holder._handHistoryButton.onClick.AddListener(OnHandHistoryClicked);
            _holder._gameDataButton.onClick.AddListener(OnGameDataClicked);
            _holder._membershipSendHistoryButton.onClick.AddListener(OnMembershipSendHistoryClicked);
            _holder._careerButton.onClick.AddListener(OnCareerClicked);
            _holder._leaderboardButton.onClick.AddListener(OnLeaderboardClicked);
            _holder._popupNoticeButton.onClick.AddListener(OnPopupNoticeClicked);
            _holder._clubMembershipButton.onClick.AddListener(OnClubMembershipClicked);
            _holder._timeZoneButton.onClick.AddListener(OnTimeZoneClicked);
            _holder._joinUnionButton.onClick.AddListener(OnJoinUnionClicked);
            _holder._disbandClubButton.onClick.AddListener(OnDisbandClubClicked);
            _holder._leaveClubButton.onClick.AddListener(OnLeaveClubClicked);

        }

        private void OnDestroy()
        {
            // Unsubscribes the listener added in Awake so the persisted option no longer calls
            // into this destroyed panel.
            _pokerCraftShown.OnValueChanged.RemoveListener(OnPokerCraftShownChanged);
        }

        private void OnPopupNoticeClicked()
        {
            Singleton2<PopupManager3>.Instance.OpenEditPopupNotice(_clubNo);
        }

        private void OnClubMembershipClicked()
        {
            Singleton2<PopupManager3>.Instance.OpenMembershipPopup(_clubNo);
        }

        public virtual void InitData(int clubNo, string grade)
        {
            _clubNo = clubNo;
            // Only a master grade gets the time zone controls and the creation-date label; other
            // grades see the join-date label.
            _holder._timeZoneGo.SetActive(ClubPermissions.IsMaster(grade));
            _holder._dateMainText.text = Singleton2<LocalizationManager>.Instance.Translate(ClubPermissions.IsMaster(grade) ? "label_club_create_date" : "label_club_join_date");
        }

        private void OnHandHistoryClicked()
        {
            Singleton2<PopupManager3>.Instance.ShowAdminHandHistory(_clubNo);
        }

        private void Awake()
        {
            // Awake runs before Start, so the badge state is set before the buttons are wired.
            _pokerCraftShown = new PersistentBoolOption("NewPokerCraft", true, false);
            _pokerCraftShown.OnValueChanged.AddListener(OnPokerCraftShownChanged);
            OnPokerCraftShownChanged(_pokerCraftShown.Value);
        }

        private void OnCareerClicked()
        {
            Singleton2<PopupManager3>.Instance.OpenAdminCareer(_clubNo);
        }

        private void OnDisbandClubClicked()
        {
            Singleton2<PopupManager3>.Instance.ShowAdminDisband(_clubNo);
        }

        private void OnJoinUnionClicked()
        {
            Singleton2<PopupManager3>.Instance.ShowAdminJoinUnion(_clubNo);
        }

        private void OnGameDataClicked()
        {
            Singleton2<PopupManager3>.Instance.OpenAdminGameDataPopup(_clubNo);
        }

        private void OnPokerCraftShownChanged(bool isOn)
        {
            // The argument is ignored; the badge reads the stored value and shows only while
            // PokerCraft is enabled and not yet opened.
            _holder._newPokerCraftGo.SetActive(FSMonoSingleton<DataManager>.Instance.PokerCraftBtn && !_pokerCraftShown.Value);
        }

        private void OnTimeZoneClicked()
        {
            if (_time_zone_minute.HasValue)
            {
                Singleton2<PopupManager3>.Instance.ShowTimeZoneSelect(_clubNo, _time_zone_minute.Value);
            }
        }

        private void OnPokerCraftClicked()
        {
            // Setting the option true records that PokerCraft was opened, which the badge logic
            // reads.
            _pokerCraftShown.Value = true;
            // A default membership means none is active, so the membership offer opens instead of
            // the PokerCraft login.
            if (Singleton2<UserAccount>.Instance.GetActiveMembership() == default)
            {
                Singleton2<PopupManager3>.Instance.ShowSlotCasinoMembership(null);
            }
            else
            {
                NetworkHub.Sender.LoginPokerCraft();
            }
        }

        private void OnLeaderboardClicked()
        {
            // Clears the shared new-leaderboard flag and hides the alert before opening the
            // leaderboard.
            ContextHelper.GetServiceContainer().Resolve<SessionController>().Model.IsNewLeadBoard.Value = false;
            _holder._leaderboardAlertGo.SetActive(false);
            Singleton2<PopupManager3>.Instance.ShowClubLeaderboard(_clubNo);
        }

        private void OnMembershipSendHistoryClicked()
        {
            Singleton2<PopupManager3>.Instance.ShowMembershipSendHistory(_clubNo);
        }

        private void OnLeaveClubClicked()
        {
            Singleton2<PopupManager3>.Instance.OpenAdminLeave(_clubNo);
        }
    }
}
