// The start's tables for the account jobs: the popups of the login's steps, the start's checks and contact us.
using System.Collections.Generic;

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
            ["RALVEREL.ContactUsPopup._step_objs"] = new[] { "", "" },
            ["RALVEREL.ContactUsPopup._confirm_btns"] = new[] { "", "" },
            ["RALVEREL.ContactUsPopup._upload_objs"] = new[] { "", "" },
            ["RALVEREL.ContactUsPopup._upload_btns"] = new[] { "", "", "" },
            ["RALVEREL.ContactUsPopup._upload_imgs"] = new[] { "", "", "" },
            ["RALVEREL.ContactUsPopup._imgs"] = new[] { "", "", "" },
        };
    }
}
