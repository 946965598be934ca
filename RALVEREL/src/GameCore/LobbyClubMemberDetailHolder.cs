/*
 * Holds Inspector-assigned references for a club member detail view. These include buttons for
 * tracing, sending membership, removal and role filtering, an avatar, and texts for the member's
 * nickname, ID, last login, club balance and chips. It also holds per-game stat texts, alias and
 * note inputs, and a management group. It has no logic of its own; other code reads these public
 * fields to fill in and wire up the view.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubMemberDetailHolder : MonoBehaviour
    {
        [SerializeField]
        public Button _traceButton;
        [SerializeField]
        public Button _sendMemberShipButton;
        [SerializeField]
        public UnityEngine.UI.Text _tracePlayerCountText;

        [SerializeField]
        public UIAvatar _avatarUi;

        [SerializeField]
        public Text _playerNicknameText;

        [SerializeField]
        public Text _playerIDText;

        [SerializeField]
        public UnityEngine.UI.Text _playerLastLoginText;

        [SerializeField]
        public Text _playerClubBalanceText;

        [SerializeField]
        public Text _playerClubChipText;

        [SerializeField]
        public Text _customText;

        [SerializeField]
        public Text _statHandsText;

        [SerializeField]
        public Text _statRakeText;

        [SerializeField]
        public Text _statWinOrLossText;

        [SerializeField]
        public Text _statSentOutText;

        [SerializeField]
        public Text _statClaimBackText;

        [SerializeField]
        public Button _removalButton;

        [SerializeField]
        public GameObject _aliasNote;

        [SerializeField]
        public InputField _aliasInputField;

        [SerializeField]
        public InputField _noteInputField;

        [SerializeField]
        public Button[] _gameStatButtons = null;

        [SerializeField]
        public Button _gameStatCustomButton;

        [SerializeField]
        public GGToggleGroup _statToggle;

        [SerializeField]
        public GameObject _clubNameObj;

        [SerializeField]
        public Text _clubNameText;

        /// <summary>
        /// The Space attributes add a 10-pixel gap above these fields in the Inspector.
        /// </summary>
        [SerializeField]
        [Space(10)]
        public GameObject _removalPlayerButtonObj;

        [Space(10)]
        [SerializeField]
        public GameObject _roleObj;

        /// <summary>
        /// Unlike its neighbours this field has no SerializeField attribute, but Unity still
        /// serializes it because it is public.
        /// </summary>
        public Button _roleFilterButton;

        [Space(10)]
        [SerializeField]
        public LobbyClubMemberManagementGroup _manageGroup;
    }
}
