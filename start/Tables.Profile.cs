// The start's tables for the profile and settings screens of the Me slide: their popups and what their code indexes.
using System.Collections.Generic;

namespace AlraNo
{
    public static partial class Program
    {
        private static readonly string[][] ProfilePrefabs =
        {
            new[] { "UI/Popup/Lobby/popup_instantiate_fullscreen_W_Profile_Setting", "RALVEREL.Lobby_Profile_Edit_User_Info_Popup" },
            new[] { "Profile/LinkedSocialAccount", "RALVEREL.GGLinkedSocialAccount" },
            new[] { "UI/Popup/RALVEREL/popup_instantiate_fullscreen_GGPass_ChangeNickname", "RALVEREL.CyveRel.NickName.Change.ChangeNickNamePopup" },
            new[] { "UI/Popup/RALVEREL/popup_instantiate_fullscreen_GGPass_ChangePassword", "RALVEREL.CyveRel.Password.Change.ChangePasswordPopup" },
            new[] { "UI/Popup/RALVEREL/popup_instantiate_bottom_GGPass_Citizenship", "RALVEREL.CyveRel.Citizenship.CitizenshipPopup" },
            new[] { "Profile/CitizenshipItem", "RALVEREL.CyveRel.Citizenship.CitizenshipItemView" },
        };

        private static readonly Dictionary<string, string[]> ProfileSceneFields = new Dictionary<string, string[]>
        {
            // The hub: a KYC label a ReviewStatus, the email, social, citizenship and KYC sections, a row for a linked account.
            ["RALVEREL.Lobby_Profile_Edit_User_Info_Popup._kyc_state_texts"] = new[] { "", "", "", "" },
            ["RALVEREL.Lobby_Profile_Edit_User_Info_Popup._panel_objs"] = new[] { "", "", "", "" },
            ["RALVEREL.Lobby_Profile_Edit_User_Info_Popup._socialItemPrefab"] = new[] { "Profile/LinkedSocialAccount" },
            // The password rules' marks: length, alphabet, upper and lower case, number, special character, nickname.
            ["RALVEREL.CyveRel.Password.Change.ChangePasswordPanel._policyAnimators"] = new[] { "", "", "", "", "", "" },
            ["RALVEREL.CyveRel.Citizenship.CitizenshipPopup._panel._scroll._Params.Prefabs"] = new[] { "Profile/CitizenshipItem" },
        };
    }
}
