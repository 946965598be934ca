using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// The create-game slot of the club game list: its button is shown when the member may create
    /// games, and asks the server to open the create-game view.
    /// </summary>
    public class Lobby_Club_Game_List_CreateGame_Item : MonoBehaviour
    {
        [SerializeField] private GameObject _create_game_button_obj = null;

        private int _club_no;

        public void UpdateGameSlot(int club_no, bool is_first = false)
        {
            _club_no = club_no;
            UpdateViews(Singleton2<ClubLobbyManager>.Instance.GetLobbyData(club_no).CreateGameInfo);
        }

        public void PrevDisp(int club_no, bool is_first = false)
        {
            UpdateGameSlot(club_no, is_first);
        }

        public void ShowGameItemByIndex(int club_no, bool is_first = false)
        {
            UpdateGameSlot(club_no, is_first);
        }

        /// <summary>
        /// Until the lobby start reply has filled the model the button stays hidden.
        /// </summary>
        public void UpdateViews(CreateGameModel model)
        {
            if (model == null)
                return;

            if (model.ClubNo != 0)
                _club_no = model.ClubNo;
            if (UnityExtensions.IsValid(_create_game_button_obj))
                _create_game_button_obj.SetActive(model.CanCreateGame);
        }

        public void OnClickCreateGame()
        {
            NetworkHub.Sender.CreateClubGameBefore(_club_no, Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_club_no) != 0);
        }
    }
}
