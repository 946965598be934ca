// The start's tables for the account jobs: the popups of the login's steps, the start's checks and contact us.
using System;
using System.Collections.Generic;
using Addon.LoxodonFramework.OSA;
using UnityEngine;

namespace AlraNo
{
    public static partial class Program
    {
        /// <summary>
        /// Each row pairs a resource path with the full name of a component type, both as plain
        /// strings, so the compiler does not catch a renamed class or a moved prefab. Every
        /// non-empty path in AccountSceneFields names a row here: the integration tabs and their
        /// choose item, the set-password panels, the web panels and the avatar panels. A path
        /// changed here must change there too. The Account/SetPasswordForm row uses the
        /// ResetPasswordPanel type, the same type name that keys the _policyAnimators entry below.
        /// </summary>
        private static readonly string[][] AccountPrefabs =
        {
            new[] { "UI/Popup/System/popup_instantiate_layer_W_Maintenance", "RALVEREL.Maintanence_Message_Popup" },
            new[] { "UI/Popup/RALVEREL/popup_instantiate_bottom_GGPass_MFA", "RALVEREL.CyveRel.Mfa.MfaPopup" },
            new[] { "UI/Popup/RALVEREL/popup_instantiate_fullscreen_GGPass_NickName", "RALVEREL.CyveRel.NickName.Reset.ResetNickNamePopup" },
            new[] { "UI/Popup/RALVEREL/popup_instantiate_fullscreen_GGPass_ResetPassword", "RALVEREL.CyveRel.Password.Reset.ResetPasswordPopup" },
            new[] { "UI/Popup/RALVEREL/popup_instantiate_fullscreen_GGPass_Integration", "RALVEREL.CyveRel.IntegrationPopup" },
            new[] { "UI/Popup/popup_instantiate_fullscreen_W_Contact_US", "RALVEREL.ContactUsPopup" },
            new[] { "UI/Popup/RALVEREL/popup_instantiate_fullscreen_GGPass_SignUp", "RALVEREL.SignUpWebPopup" },
            new[] { "UI/Popup/RALVEREL/popup_instantiate_fullscreen_GGPass_ForgotPassword", "RALVEREL.ForgotPasswordWebPopup" },
            new[] { "UI/Popup/RALVEREL/popup_instantiate_fullscreen_GGPass_SnsAuth", "RALVEREL.SnsAuthWebPopup" },
            new[] { "UI/Popup/RALVEREL/popup_instantiate_fullscreen_GGPass_SignUpProfile", "RALVEREL.CyveRel.SignUpProfile.SignUpProfilePopup" },
            // The sign-up profile's two tabs (default avatars, a custom picture) and an avatar of the list.
            new[] { "Account/AvatarDefault", "RALVEREL.CyveRel.Avatar.AvatarDefaultPanel" },
            new[] { "Account/AvatarCustom", "RALVEREL.CyveRel.Avatar.AvatarCustomPanel" },
            // The web popups' panels, one a backend: the in-app web view, the system browser.
            new[] { "Account/WebVuplex", "RALVEREL.WebView.VuplexPanel" },
            new[] { "Account/WebExternal", "RALVEREL.WebView.ExternalPanel" },
            // The integration popup's parts: its welcome, nickname, choice and confirm panels, and a nickname of the choice.
            new[] { "Account/IntegrationWelcome", "RALVEREL.CyveRel.IntegrationWelcomePanel" },
            new[] { "Account/IntegrationChangeNick", "RALVEREL.CyveRel.IntegrationChangeNickPanel" },
            new[] { "Account/IntegrationChooseNick", "RALVEREL.CyveRel.IntegrationChooseNickPanel" },
            new[] { "Account/IntegrationConfirm", "RALVEREL.CyveRel.IntegrationConfirmPanel" },
            new[] { "Account/IntegrationChooseItem", "RALVEREL.CyveRel.Choose.IntegrationChooseItemView" },
            // Linking a social account, and the password the link asks for then (its form and its done step).
            new[] { "UI/Popup/RALVEREL/popup_instantiate_bottom_GGPass_Linkage", "RALVEREL.CyveRel.AccountLinkage.AccountLinkagePopup" },
            new[] { "UI/Popup/RALVEREL/popup_instantiate_fullscreen_GGPass_SetPassword", "RALVEREL.CyveRel.Password.Set.SetPasswordPopup" },
            new[] { "Account/SetPasswordForm", "RALVEREL.CyveRel.Password.Reset.ResetPasswordPanel" },
            new[] { "Account/SetPasswordComplete", "RALVEREL.CyveRel.Password.Set.SetPasswordCompletePanel" },
        };

        /// <summary>
        /// Each key is a type's full name followed by one of its members, or a chain of members for
        /// the choose-nick panel (_scroll._Params.Prefabs). Each value lists prefab paths or empty
        /// strings, and the count varies: six for the code input and the policy animators, two or
        /// three for the contact-us lists. The initializer assigns through the indexer, so a
        /// repeated key silently replaces the earlier entry instead of throwing. The default string
        /// comparer is case-sensitive, so these keys and those of AccountSceneWiring must match
        /// type names exactly.
        /// </summary>
        private static readonly Dictionary<string, string[]> AccountSceneFields = new Dictionary<string, string[]>
        {
            ["RALVEREL.CyveRel.Mfa.MfaPanel._codeInput"] = new[] { "", "", "", "", "", "" },
            ["RALVEREL.CyveRel.Password.Reset.ResetPasswordPanel._policyAnimators"] = new[] { "", "", "", "", "", "" },
            ["RALVEREL.CyveRel.IntegrationPopup._tabPanels"] = new[] { "Account/IntegrationWelcome", "Account/IntegrationChangeNick", "Account/IntegrationChooseNick",
                "Account/IntegrationConfirm" },
            ["RALVEREL.CyveRel.IntegrationChooseNickPanel._scroll._Params.Prefabs"] = new[] { "Account/IntegrationChooseItem" },
            ["RALVEREL.CyveRel.Password.Set.SetPasswordPopup._tabPanels"] = new[] { "Account/SetPasswordForm", "Account/SetPasswordComplete" },
            ["RALVEREL.SignUpWebPopup._tabPanels"] = new[] { "Account/WebVuplex", "Account/WebExternal" },
            ["RALVEREL.ForgotPasswordWebPopup._tabPanels"] = new[] { "Account/WebVuplex", "Account/WebExternal" },
            ["RALVEREL.SnsAuthWebPopup._tabPanels"] = new[] { "Account/WebVuplex", "Account/WebExternal" },
            ["RALVEREL.CyveRel.SignUpProfile.SignUpProfilePopup._tabPanels"] = new[] { "Account/AvatarDefault", "Account/AvatarCustom" },
            ["RALVEREL.ContactUsPopup._step_objs"] = new[] { "", "" },
            ["RALVEREL.ContactUsPopup._confirm_btns"] = new[] { "", "" },
            ["RALVEREL.ContactUsPopup._upload_objs"] = new[] { "", "" },
            ["RALVEREL.ContactUsPopup._upload_btns"] = new[] { "", "", "" },
            ["RALVEREL.ContactUsPopup._upload_imgs"] = new[] { "", "", "" },
            ["RALVEREL.ContactUsPopup._imgs"] = new[] { "", "", "" },
        };

        // A web panel waits hidden until its popup selects its backend.
        private static readonly Dictionary<string, Action<Component>> AccountSceneWiring = new Dictionary<string, Action<Component>>
        {
            ["RALVEREL.WebView.VuplexPanel"] = panel => panel.gameObject.SetActive(false),
            ["RALVEREL.WebView.ExternalPanel"] = panel => panel.gameObject.SetActive(false),
        };
    }
}
