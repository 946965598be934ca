// The start's tables for the account jobs: the popups of the login's steps, the start's checks and contact us.
using System;
using System.Collections.Generic;
using Addon.LoxodonFramework.OSA;
using UnityEngine;

namespace AlraNo
{
    public static partial class Program
    {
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
            new[] { "Account/AvatarItem", "RALVEREL.CyveRel.Avatar.AvatarDefaultItemView" },
            // The web popups' panels, one a backend: the in-app web view, the system browser.
            new[] { "Account/WebVuplex", "RALVEREL.WebView.VuplexPanel" },
            new[] { "Account/WebExternal", "RALVEREL.WebView.ExternalPanel" },
            // The integration popup's parts: its welcome, nickname and choice panels (the change panel stands in the confirm tab too).
            new[] { "Account/IntegrationWelcome", "RALVEREL.CyveRel.IntegrationWelcomePanel" },
            new[] { "Account/IntegrationChangeNick", "RALVEREL.CyveRel.IntegrationChangeNickPanel" },
            new[] { "Account/IntegrationChooseNick", "RALVEREL.CyveRel.IntegrationChooseNickPanel" },
        };

        private static readonly Dictionary<string, string[]> AccountSceneFields = new Dictionary<string, string[]>
        {
            ["RALVEREL.CyveRel.Mfa.MfaPanel._codeInput"] = new[] { "", "", "", "", "", "" },
            ["RALVEREL.CyveRel.Password.Reset.ResetPasswordPanel._policyAnimators"] = new[] { "", "", "", "", "", "" },
            ["RALVEREL.CyveRel.IntegrationPopup._tabPanels"] = new[] { "Account/IntegrationWelcome", "Account/IntegrationChangeNick", "Account/IntegrationChooseNick",
                "Account/IntegrationChangeNick" },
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

        // A web panel waits hidden until its popup selects its backend. The avatar grid makes its avatars from one prefab,
        // in a viewport as large as the screen, as the laid-out scene makes it.
        private static readonly Dictionary<string, Action<Component>> AccountSceneWiring = new Dictionary<string, Action<Component>>
        {
            ["RALVEREL.CyveRel.Avatar.AvatarDefaultPanel"] = panel =>
            {
                LoxodonOSAParam_Grid grid = Field<LoxodonOSAScroll_Grid>(panel, "_scroll").Parameters;
                grid.Prefabs = new[] { Resources.Load<GameObject>("Account/AvatarItem") };
                grid.Viewport.sizeDelta = new Vector2(Screen.width, Screen.height);
            },
            ["RALVEREL.WebView.VuplexPanel"] = panel => panel.gameObject.SetActive(false),
            ["RALVEREL.WebView.ExternalPanel"] = panel => panel.gameObject.SetActive(false),
        };
    }
}
