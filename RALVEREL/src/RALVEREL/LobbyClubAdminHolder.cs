/*
 * A plain reference holder with no behaviour: every field is a public Unity-serialized reference
 * set in the Inspector, and other code reads them directly to wire clicks, fill texts and show or
 * hide parts. Nothing here adds listeners or checks that a reference was assigned, so an
 * unassigned slot only fails where a caller uses it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// Holds the UI references of a club admin panel: its management buttons, the game-type tabs
    /// and the game data texts.
    /// </summary>
    public class LobbyClubAdminHolder : MonoBehaviour
    {
        [SerializeField] public Button _careerButton;
        [SerializeField] public Button _clubMembershipButton;
        [SerializeField] public Button _gameDataButton;
        [SerializeField] public Button _handHistoryButton;
        [SerializeField] public Button _leaderboardButton;
        [SerializeField] public Button _membershipSendHistoryButton;
        [SerializeField] public Button _pokerCraftButton;
        [SerializeField] public Button _popupNoticeButton;
        [SerializeField] public Button _timeZoneButton;
        [SerializeField] public Button _bbjButton;
        [SerializeField] public Button _joinUnionButton;
        [SerializeField] public Button _leaveClubButton;
        [SerializeField] public Button _disbandClubButton;

        /// <summary>
        /// Game-type tabs; no selection state is kept here, so which tab is active must be tracked
        /// by the code that listens to them.
        /// </summary>
        [SerializeField] public Button _allGameButton;
        [SerializeField] public Button _nlhGameButton;
        [SerializeField] public Button _ploGameButton;
        [SerializeField] public Button _shoGameButton;
        [SerializeField] public Button _mttGameButton;
        [SerializeField] public Button _sngGameButton;

        [SerializeField] public Text _dateMainText;
        [SerializeField] public Text _dateText;
        [SerializeField] public Text _gameTitleText;
        [SerializeField] public Text _gameDataText;
        [SerializeField] public Text _handDataText;
        [SerializeField] public Text _feeDataText;
        [SerializeField] public Text _insuranceDataText;
        [SerializeField] public Text _overlayDataText;
        [SerializeField] public Text _revenueDataText;

        /// <summary>
        /// Whole GameObjects rather than components, so a caller can hide a section, including its
        /// label, with SetActive instead of clearing a text.
        /// </summary>
        [SerializeField] public GameObject _insuranceGo;
        [SerializeField] public GameObject _overlayGo;
        [SerializeField] public GameObject _revenueGo;
        [SerializeField] public GameObject _leaderboardAlertGo;
        [SerializeField] public GameObject _newPokerCraftGo;
        [SerializeField] public GameObject _timeZoneGo;
    }
}
