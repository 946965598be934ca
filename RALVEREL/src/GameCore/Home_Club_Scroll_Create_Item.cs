/*
 * Makes the club list's create button open club creation: a click finds the lobby's club tab panel
 * and forwards to its create-club handler.
 */
namespace RALVEREL
{
    using UnityEngine;
    using UnityEngine.UI;

    public class Home_Club_Scroll_Create_Item : UIMonoBehaviour
    {
        [SerializeField] private Button _buttonCreate;
        [SerializeField] private GameObject _noCrateClubObj;
        private void Awake()
        {
            if (true == UnityExtensions.IsValid(_buttonCreate))
                _buttonCreate.onClick.AddListener(MoveToCreatePanel);
        }

        private void MoveToCreatePanel()
        {
            // The lookup is redone on every click, and stops quietly if there is no page
            // controller, panel or Home_Club_Panel.
            var HomePanel = Singleton2<GameViewRegistry>.Instance.GetPageController()?.GetMainLobbyPanel(LobbyTab.club);
            if (true == UnityExtensions.IsValid(HomePanel) && true == HomePanel.TryGetComponent(out Home_Club_Panel homeClubPanel))
                homeClubPanel.OnClickCreateClub();
        }
    }
}
