/*
 * Holds a club number and a union-game flag that callers set, and on a game button click opens the
 * new-table popup as a new ring game for the chosen variant, passing both stored values along.
 */
using UnityEngine;

namespace RALVEREL
{
    public class Lobby_Create_Game_Custom_Panel : MonoBehaviour
    {
        /// <summary>
        /// Defaults to 0 and the flag to false until the setters below are called, and each click
        /// passes whatever values are current.
        /// </summary>
        private int _club_no;
        private bool _is_can_create_union_game = false;

        public void OnClick_OFC()
        {
            
        }

        public void OnClick_SixPlus()
        {
            // Six Plus passes TableTypeId.SHO_MTT, while the PLO and NLH handlers pass
            // TableTypeId.HO_MTT.
            Singleton2<PopupManager3>.Instance.OpenCreateGameNewTable(_club_no, _is_can_create_union_game, Lobby_Create_Game_New_Table_Popup.PopupOpenType.new_ring_game, GameVariant2.SixPlusHo, null, null, null, TableTypeId.SHO_MTT);
        }

        public void Onclick_PLO()
        {
            Singleton2<PopupManager3>.Instance.OpenCreateGameNewTable(_club_no, _is_can_create_union_game, Lobby_Create_Game_New_Table_Popup.PopupOpenType.new_ring_game, GameVariant2.Omaha4, null, null, null, TableTypeId.HO_MTT);
        }

        public void OnClick_NLH()
        {
            Singleton2<PopupManager3>.Instance.OpenCreateGameNewTable(_club_no, _is_can_create_union_game, Lobby_Create_Game_New_Table_Popup.PopupOpenType.new_ring_game, GameVariant2.Holdem, null, null, null, TableTypeId.HO_MTT);
        }

        public void set_create_union_game(bool bUnionClubLobby)
        {
            _is_can_create_union_game = bUnionClubLobby;
        }

        public void set_club_no(int clubNo)
        {
            _club_no = clubNo;
        }
    }
}
