// The start's tables for the shop and the casino: the popups their jobs open, with the arrays their code indexes.
using System.Collections.Generic;

namespace AlraNo
{
    public static partial class Program
    {
        private static readonly string[][] ShopPrefabs =
        {
            new[] { "UI/Popup/Shop/popup_instantiate_fullscreen_Shop_W", "RALVEREL.Lobby_Shop_Popup" },
            new[] { "UI/Popup/Shop/popup_instantiate_fullscreen_Shop", "RALVEREL.Lobby_Shop_Popup" },
            new[] { "UI/Popup/Shop/popup_instantiate_fullscreen_braintree_Shop", "RALVEREL.Lobby_Shop_Braintree_Shop_Popup" },
            new[] { "UI/Popup/Lobby/popup_instantiate_fullscreen_Purchase_progress_PC", "RALVEREL.PurchaseProgress_PC_Popup" },
            new[] { "UI/Popup/Membership/popup_instantiate_fullscreen_GetMemberShipBuy_W", "RALVEREL.GetMemberShipBuyPopup" },
            new[] { "UI/Popup/Membership/popup_instantiate_fullscreen_GetMemberShipWebView_W", "RALVEREL.GetMemberShipWebViewPopup" },
        };

        private static readonly Dictionary<string, string[]> ShopSceneFields = new Dictionary<string, string[]>
        {
            // One slot a diamond product of the shop's data.
            ["RALVEREL.Lobby_Shop_Popup_MainPanel._item"] = new[] { "", "", "" },
            ["RALVEREL.Lobby_Shop_Braintree_Shop_Popup._top_objs"] = new[] { "", "" },
            // One a membership status (None, Current, Downgrade, Upgrade).
            ["RALVEREL.GetMemberShipBuyPopup._standardStatusGo"] = new[] { "", "", "", "" },
            ["RALVEREL.GetMemberShipBuyPopup._platinumStatusGo"] = new[] { "", "", "", "" },
        };
    }
}
