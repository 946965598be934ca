/*
 * Shows the outcome of creating a club and offers ways into it. ShowPopup fills the image, name,
 * ID and creator nickname from the club's lobby data when that data exists, and sends
 * StartMainLobby in every case. Each navigation handler opens the club lobby as a popup or as a
 * view and then closes this popup, which also closes the club-creation popup if it is still open.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL {
    public class Lobby_Create_Club_Complete_Popup : FullPopupMonoBehaviour {
        [SerializeField] ClubImage _club_image = null;
        [SerializeField] Text _club_name_text = null;
        [SerializeField] Text _club_id_text = null;
        [SerializeField] Text _club_creator_user_name_text = null;
        [SerializeField] Button _enterClubButton = null;
        /// <summary>
        /// Stays -1 until ShowPopup reads the club number from the parameters; the navigation
        /// handlers pass it on.
        /// </summary>
        int _club_no = -1;

        public override void OnClickClose() {
            // The creation popup is closed first so both go away together; a null result from
            // GetPopup skips that step.
            Lobby_Create_Club_Popup popup = (Lobby_Create_Club_Popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubCreate, -1L);
            
            if (null != popup) {
                popup.OnClickClose();
            }
            base.OnClickClose();
        }

        protected override void Awake() {
            base.Awake();
            // The enter button is wired in Awake, so its listener is added once per instance.
            _enterClubButton.onClick.AddListener(OnClickEnterClub);
        }

        public override bool ShowPopup() {
            _club_no = BundleExtensions.GetClubNo(_vParam, 0);

            var club_data = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(_club_no);
            if (club_data != null) {
                // Activates the image object only when it is hidden, before setting the club
                // image.
                if (!_club_image.gameObject.activeSelf) {
                    _club_image.gameObject.SetActive(true);
                }
                
                _club_image.SetClubImage(_club_no,club_data.club_img);
                _club_name_text.text = club_data.club_name;
                _club_id_text.text = "(ID : " + club_data.club_id + ")";
                _club_creator_user_name_text.text = Singleton2<UserAccount>.Instance.GetNickname();
            }
            
            // Sent even when no lobby data was found for the club.
            NetworkHub.Sender.StartMainLobby(0,0,true);
            return true;
        }

        public override PopupType2 PopupType {
            get { return PopupType2.ClubCreateComplete; }
        }

        public void OnClickViewClubInfo()
        {
            // OnClickViewClubInfo and OnClickNavigateToClub both open the club lobby popup, while
            // OnClickShowClubLobby and OnClickEnterClub both open the club lobby view.
            Singleton2<GameViewRegistry>.Instance.GetPageController().ShowClubLobbyPopup(_club_no, 0);
            OnClickClose();
        }

        public void OnClickShowClubLobby() {
            Singleton2<GameViewRegistry>.Instance.GetPageController().ShowClubLobbyView(_club_no, 0);
            OnClickClose();
        }

        public void OnClickNavigateToClub() {
            Singleton2<GameViewRegistry>.Instance.GetPageController().ShowClubLobbyPopup(_club_no, 0);
            OnClickClose();
        }

        public void OnClickEnterClub() {
            Singleton2<GameViewRegistry>.Instance.GetPageController().ShowClubLobbyView(_club_no, 0);
            OnClickClose();
        }
    }
}
