// The start's tables for the profile and settings screens of the Me slide: their popups and what their code indexes.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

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
            new[] { "UI/Popup/RALVEREL/popup_instantiate_bottom_GGPass_ChooseAvatar", "RALVEREL.CyveRel.ChooseAvatar.ChooseAvatarPopup" },
            new[] { "Profile/AvatarDefaultPanel", "RALVEREL.CyveRel.Avatar.AvatarDefaultPanel" },
            new[] { "Profile/AvatarCustomPanel", "RALVEREL.CyveRel.Avatar.AvatarCustomPanel" },
            new[] { "Profile/AvatarNftPanel", "RALVEREL.CyveRel.Avatar.AvatarNftPanel" },
            new[] { "Profile/AvatarItem", "RALVEREL.CyveRel.Avatar.AvatarDefaultItemView" },
            new[] { "Profile/AvatarTabStrip", "UnityEngine.UI.HorizontalLayoutGroup", "AlraNo.AvatarTabStrip" },
            new[] { "UI/Popup/RALVEREL/popup_instantiate_fullscreen_GGPass_AccountDelete", "RALVEREL.CyveRel.AccountDelete.AccountDeletePopup" },
            new[] { "Profile/AccountDeletePanel", "RALVEREL.CyveRel.AccountDelete.AccountDeletePanel" },
            new[] { "UI/Popup/RALVEREL/popup_instantiate_center_GGPass_AccountDeleteCancel", "RALVEREL.AccountDeleteCancelPopup" },
            new[] { "UI/Popup/System/popup_instantiate_fullscreen_W_KYCVerifyYourIdentity", "RALVEREL.KycVerifyYourIdentityPopup" },
            new[] { "UI/Popup/System/popup_instantiate_layer_Keypad_Date_W", "RALVEREL.KeyPadDatePopup" },
            new[] { "UI/Popup/System/popup_instantiate_fullscreen_W_KYCProofOfIdentity", "RALVEREL.KycProofOfIdentityPopup" },
            new[] { "Profile/KycFile", "RALVEREL.KycProofOfIdentityFileView" },
            new[] { "UI/Popup/System/popup_instantiate_fullscreen_W_KYCCheckInformation", "RALVEREL.KycCheckInformationPopup" },
            new[] { "UI/Popup/System/popup_instantiate_fullscreen_W_KYC_ReviewingDocuments", "RALVEREL.KYCReviewingDocumentsPopup" },
            new[] { "UI/Popup/System/popup_instantiate_fullscreen_W_KYC_ReasonForRejection", "RALVEREL.KYCReasonForRejectionPopup" },
            new[] { "UI/Popup/Lobby/popup_instantiate_fullscreen_W_Change_Language", "RALVEREL.Lobby_Profile_Language_Popup" },
            new[] { "Profile/LanguageItem", "RALVEREL.Lobby_Profile_Language_Item" },
            new[] { "UI/Popup/Lobby/popup_instantiate_fullscreen_Game_Setting_W", "RALVEREL.TableSettingPopup" },
            new[] { "UI/Popup/Lobby/popup_instantiate_fullscreen_W_Customize_Setting", "RALVEREL.CustomizeBettingFullPopup" },
            new[] { "UI/Popup/Lobby/popup_instantiate_fullscreen_W_Help", "RALVEREL.Lobby_Profile_Help_Popup" },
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
            // The avatar chooser's panels in the code's order (default, custom picture, NFT), with no tab of their own; the default one's grid of avatars.
            ["RALVEREL.CyveRel.ChooseAvatar.ChooseAvatarPopup._tabPanels"] = new[] { "Profile/AvatarDefaultPanel", "Profile/AvatarCustomPanel", "Profile/AvatarNftPanel" },
            ["RALVEREL.CyveRel.ChooseAvatar.ChooseAvatarPopup._tabPanels._tab"] = new string[0],
            // Its tabs, which its code binds: one a tag of AvatarSelectPage.AvatarTab, then the custom and NFT panels'.
            ["RALVEREL.CyveRel.ChooseAvatar.ChooseAvatarPopup._tagTab"] = new[] { "", "", "", "", "", "", "", "" },
            ["RALVEREL.CyveRel.ChooseAvatar.ChooseAvatarPopup._tagTab[0].tabType"] = new[] { "POKER_PLAYERS" },
            ["RALVEREL.CyveRel.ChooseAvatar.ChooseAvatarPopup._tagTab[1].tabType"] = new[] { "GAMING_GODS" },
            ["RALVEREL.CyveRel.ChooseAvatar.ChooseAvatarPopup._tagTab[2].tabType"] = new[] { "FISH_CHARACTERS" },
            ["RALVEREL.CyveRel.ChooseAvatar.ChooseAvatarPopup._tagTab[3].tabType"] = new[] { "LUCKY_CHARM" },
            ["RALVEREL.CyveRel.ChooseAvatar.ChooseAvatarPopup._tagTab[4].tabType"] = new[] { "HISTORIC_FIGURES" },
            ["RALVEREL.CyveRel.ChooseAvatar.ChooseAvatarPopup._tagTab[5].tabType"] = new[] { "SPECIAL" },
            ["RALVEREL.CyveRel.ChooseAvatar.ChooseAvatarPopup._tagTab[6].tabType"] = new[] { "Custom" },
            ["RALVEREL.CyveRel.ChooseAvatar.ChooseAvatarPopup._tagTab[7].tabType"] = new[] { "Nft" },
            ["RALVEREL.CyveRel.Avatar.AvatarDefaultPanel._scroll._Params.Prefabs"] = new[] { "Profile/AvatarItem" },
            // Its strip of tab buttons (six tags, then custom and NFT), whose widths it adds up to show the chosen tab.
            ["RALVEREL.CyveRel.ChooseAvatar.ChooseAvatarPopup._scrollRectType.m_Content"] = new[] { "./Profile/AvatarTabStrip" },
            ["AlraNo.AvatarTabStrip._buttons"] = new[] { "", "", "", "", "", "", "", "", "" },
            ["RALVEREL.CyveRel.Avatar.AvatarCustomPanel._customButtons"] = new[] { "" },
            ["RALVEREL.CyveRel.AccountDelete.AccountDeletePopup._tabPanels"] = new[] { "Profile/AccountDeletePanel" },
            // The uploaded documents' rows, a default icon a document type (0-3). The birth date's keypad shows a date (its keys: the clubs' rows).
            ["RALVEREL.KeyPadDatePopup._keyPad._displayType"] = new[] { "Date" },
            ["RALVEREL.KycProofOfIdentityPopup._layout._prefab"] = new[] { "Profile/KycFile" },
            ["RALVEREL.KycCheckInformationPopup._layout._prefab"] = new[] { "Profile/KycFile" },
            ["RALVEREL.KycProofOfIdentityFileView._defaultIcons"] = new[] { "", "", "", "" },
            ["RALVEREL.Lobby_Profile_Language_Popup._origin"] = new[] { "Profile/LanguageItem" },
        };

        // The avatar chooser shows its first panel; the custom and NFT panels wait hidden until it selects one.
        private static readonly Dictionary<string, System.Action<Component>> ProfileSceneWiring = new Dictionary<string, System.Action<Component>>
        {
            ["RALVEREL.CyveRel.ChooseAvatar.ChooseAvatarPopup"] = c =>
            {
                foreach (RALVEREL.TabPanel tab in Field<RALVEREL.TabPanel[]>(c, "_tabPanels").Skip(1))
                    tab._panel.gameObject.SetActive(false);
            },
        };
    }

    // The avatar chooser's strip as its prefab lays it out, a button a tab (the game holds no view of its own for it); the
    // chooser only measures them, its own tabs are clicked, so they are not shown.
    public class AvatarTabStrip : MonoBehaviour
    {
        [SerializeField] private Button[] _buttons;

        private void Awake()
        {
            foreach (Button button in _buttons)
                button.gameObject.SetActive(false);
        }
    }
}
