// The start's tables for the club jobs: the club slide's cards, the club lobby and the club popups (prefab files are not written).
using System.Collections.Generic;

namespace AlraNo
{
    public static partial class Program
    {
        private static readonly string[][] ClubPrefabs =
        {
            new[] { "Lobby/club_item", "RALVEREL.Home_Club_Scroll_Item" },
            new[] { "Lobby/club_create_item", "RALVEREL.Home_Club_Scroll_Create_Item" },
            new[] { "Lobby/club_lobby", "RALVEREL.Lobby_Club_View" },
            // The club lobby's list rows: the club's card, the filters, the create-game row, a game, the filler.
            new[] { "Lobby/club_lobby_info", "RALVEREL.Lobby_Club_Game_List_clubinfo_Item" },
            new[] { "Lobby/club_lobby_filter", "RALVEREL.Lobby_Club_Game_List_filter_Item" },
            new[] { "Lobby/club_lobby_create_game", "RALVEREL.Lobby_Club_Game_List_CreateGame_Item" },
            new[] { "Lobby/club_lobby_game", "RALVEREL.Lobby_Club_Game_List_Item" },
            new[] { "Lobby/club_lobby_empty" },
            new[] { "UI/Popup/Club/popup_instantiate_fullscreen_W_Create_Club", "RALVEREL.Lobby_Create_Club_Popup" },
            new[] { "UI/Popup/Club/popup_instantiate_fullscreen_W_Complete_Create_Club", "RALVEREL.Lobby_Create_Club_Complete_Popup" },
            new[] { "UI/Popup/Club/popup_instantiate_fullscreen_W_Search_Club", "RALVEREL.Lobby_Search_Club_Popup" },
            new[] { "UI/Popup/Club/popup_instantiate_fullscreen_W_Join_Club", "RALVEREL.Lobby_Join_Club_Popup" },
            // A key pad's dot key, with its label.
            new[] { "UI/Keypad/dot_button", "UnityEngine.UI.Button", "UnityEngine.UI.Text" },
        };

        private static readonly Dictionary<string, string[]> ClubSceneFields = new Dictionary<string, string[]>
        {
            ["RALVEREL.Home_Club_Scroll._obj"] = new[] { "Lobby/club_item" },
            ["RALVEREL.Home_Club_Scroll._create_club_obj"] = new[] { "Lobby/club_create_item" },
            ["RALVEREL.PageController._clubLobbyPrefab"] = new[] { "Lobby/club_lobby" },
            ["RALVEREL.ClubLobbyParams.ClubInfo.Origin"] = new[] { "Lobby/club_lobby_info" },
            ["RALVEREL.ClubLobbyParams.Filter.Origin"] = new[] { "Lobby/club_lobby_filter" },
            ["RALVEREL.ClubLobbyParams.CreateGame.Origin"] = new[] { "Lobby/club_lobby_create_game" },
            ["RALVEREL.ClubLobbyParams.GameTable.Origin"] = new[] { "Lobby/club_lobby_game" },
            ["RALVEREL.ClubLobbyParams.Empty.Origin"] = new[] { "Lobby/club_lobby_empty" },
            // The list asks the club lobby view for the game list of the rows it shows.
            ["RALVEREL.Lobby_Club_Game_List_Scroll._send_packet_event"] = new[] { "RALVEREL.Lobby_Club_View.SendUpdate" },
            // The filter row's height opened, for each of the six game-type tabs.
            ["RALVEREL.ClubLobbyParams.expandableItemExpandFactor_filter"] = new[] { "1179", "1179", "1179", "1179", "1179", "1179" },
            // The search popup's number keys 0-9.
            ["RALVEREL.UISimpleKeyPad_Number._number_buttons"] = new[] { "", "", "", "", "", "", "", "", "", "" },
            ["RALVEREL.UISimpleKeyPad_Number._dot_button"] = new[] { "./UI/Keypad/dot_button" },
            // A club picture's five membership badges.
            ["RALVEREL.UIClub._membership_images_obj"] = new[] { "", "", "", "", "" },
        };
    }
}
