// The start's tables for the shop and the casino: the popups their jobs open, with the arrays their code indexes,
// the rows of their grids, and what their prefabs wire beyond their fields.
using System;
using System.Collections.Generic;
using System.Linq;
using Addon.LoxodonFramework.OSA;
using Loxodon.Framework.Binding.Builder;
using RALVEREL;
using RALVEREL.SlotCasino;
using UnityEngine;
using UnityEngine.UI;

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
            new[] { "UI/Popup/Membership/popup_instantiate_fullscreen_GetMemberShipCheck_W", "RALVEREL.GetMemberShipCheckPopup" },
            new[] { "UI/Popup/SlotCasino/popup_instantiate_bottom_Slotcasino_membership", "RALVEREL.SlotCasino.SlotCasinoMembershipPopup" },
            new[] { "UI/Popup/SlotCasino/popup_instantiate_fullscreen_SlotCasino_shop", "RALVEREL.SlotCasino.SlotCasinoShopPopup" },
            new[] { "UI/Popup/SlotCasino/popup_instantiate_bottom_Slotcasino_completed", "RALVEREL.SlotCasino.SlotCasinoCompletePopup" },
            new[] { "UI/Popup/SlotCasino/popup_instantiate_fullscreen_SlotCasino_Redeem", "RALVEREL.SlotCasino.SlotCasinoRedeemPopup" },
            new[] { "UI/Popup/SlotCasino/popup_instantiate_fullscreen_SlotCasino_RedeemConfirm", "RALVEREL.SlotCasino.SlotCasinoRedeemConfirmPopup" },
            new[] { "UI/Popup/SlotCasino/popup_instantiate_fullscreen_SlotCasino_Redeem_complete", "RALVEREL.SlotCasino.SlotCasinoRedeemCompletePopup" },
            new[] { "UI/Popup/RALVEREL/popup_instantiate_fullscreen_GGPass_CoinBase", "RALVEREL.WebView.CoinBase.CoinBaseWebPopup" },
            new[] { "UI/Popup/System/popup_instantiate_fullscreen_Membership", "RALVEREL.MemberShipPopup" },
            new[] { "UI/Popup/System/popup_instantiate_layer_MemberShip_Purchase_Confirm", "RALVEREL.MemberShipPurchaseConfirm_Popup" },
            new[] { "UI/Popup/System/popup_instantiate_layer_MemberShip_Purchase_Complete", "RALVEREL.MemberShipPurchaseComplete_Popup" },
            // The message box a table's or the casino's refusal opens.
            new[] { "UI/Popup/popup_instantiate_layer_InGameMessageBoxPopup", "RALVEREL.MessageBoxPopup" },
            // The popups' tab panels.
            new[] { "SlotCasino/MembershipPanel", "RALVEREL.SlotCasino.SlotCasinoMembershipDefaultPanel" },
            new[] { "SlotCasino/ChipsPanel", "RALVEREL.SlotCasino.SlotCasinoShopCasinoChipsPanel" },
            new[] { "SlotCasino/RedeemPanel", "RALVEREL.SlotCasino.SlotCasinoRedeemPanel" },
            new[] { "SlotCasino/RedeemConfirmPanel", "RALVEREL.SlotCasino.SlotCasinoRedeemConfirmPanel" },
            new[] { "SlotCasino/RedeemCompletePanel", "RALVEREL.SlotCasino.SlotCasinoRedeemCompletePanel" },
            new[] { "WebView/ExternalPanel", "RALVEREL.WebView.ExternalPanel" },
            // A slot or casino game window's web view (the in-app backend).
            new[] { "Table/SlotCasinoWebVuplex", "RALVEREL.WebView.SlotCasinoVuplexPanel" },
            // The grids' rows: the casino lobby's headers, spacing, coming-soon and empty rows, its slot and casino games; the chip
            // shop's chip packs (the row below) and free chips.
            new[] { "SlotCasino/LobbyRow", "RALVEREL.SlotCasinoLobbyItemView" },
            new[] { "SlotCasino/LobbySlotGame", "RALVEREL.SlotCasinoLobbySlotItemView" },
            new[] { "SlotCasino/LobbyCasinoGame", "RALVEREL.SlotCasinoLobbyCasinoItemView" },
            new[] { "SlotCasino/ChipPack", "AlraNo.ChipPackRow" },
            new[] { "SlotCasino/FreeChips", "RALVEREL.SlotCasino.SlotCasinoShopFreeChipsItem" },
        };

        private static readonly Dictionary<string, string[]> ShopSceneFields = new Dictionary<string, string[]>
        {
            // One slot a diamond product of the shop's data.
            ["RALVEREL.Lobby_Shop_Popup_MainPanel._item"] = new[] { "", "", "" },
            ["RALVEREL.Lobby_Shop_Braintree_Shop_Popup._top_objs"] = new[] { "", "" },
            // One slot a club membership level of the shop's data.
            ["RALVEREL.MemberShipPanel._items"] = new[] { "", "", "" },
            // One a membership status (None, Current, Downgrade, Upgrade).
            ["RALVEREL.GetMemberShipBuyPopup._standardStatusGo"] = new[] { "", "", "", "" },
            ["RALVEREL.GetMemberShipBuyPopup._platinumStatusGo"] = new[] { "", "", "", "" },
            // The popups' tab panels.
            ["RALVEREL.SlotCasino.SlotCasinoMembershipPopup._tabPanels"] = new[] { "SlotCasino/MembershipPanel" },
            ["RALVEREL.SlotCasino.SlotCasinoShopPopup._tabPanels"] = new[] { "SlotCasino/ChipsPanel" },
            ["RALVEREL.SlotCasino.SlotCasinoRedeemPopup._tabPanels"] = new[] { "SlotCasino/RedeemPanel" },
            ["RALVEREL.SlotCasino.SlotCasinoRedeemConfirmPopup._tabPanels"] = new[] { "SlotCasino/RedeemConfirmPanel" },
            ["RALVEREL.SlotCasino.SlotCasinoRedeemCompletePopup._tabPanels"] = new[] { "SlotCasino/RedeemCompletePanel" },
            ["RALVEREL.WebView.CoinBase.CoinBaseWebPopup._tabPanels"] = new[] { "WebView/ExternalPanel" },
            // A game window: its page in the web view; no poker table loading overlay.
            ["RALVEREL.SlotCasinoWVPanel._tabPanels"] = new[] { "Table/SlotCasinoWebVuplex" },
            ["RALVEREL.SlotCasinoGameTable._goLoading"] = new string[0],
        };

        private static readonly Dictionary<string, Action<Component>> ShopSceneWiring = new Dictionary<string, Action<Component>>
        {
            // The web view waits hidden until the game's page selects its backend.
            ["RALVEREL.WebView.SlotCasinoVuplexPanel"] = panel => panel.gameObject.SetActive(false),
            // The membership buttons' labels.
            ["RALVEREL.GetMemberShipBuyPopup"] = popup =>
            {
                foreach (string button in new[] { "_confirmButton", "_cancelButton", "_revertButton" })
                    Field<Button>(popup, button).gameObject.AddComponent<Text>();
            },
            ["RALVEREL.GetMemberShipCheckPopup"] = popup => Field<Button>(popup, "_confirmButton").gameObject.AddComponent<Text>(),
            ["RALVEREL.GetMemberShipWebViewPopup"] = popup =>
            {
                Field<GameObject>(popup, "_webviewObj").AddComponent<Image>();
                Field<GameObject>(popup, "_loadingUIGradient").AddComponent<JoshH.UI.UIGradient>();
            },
            // The grids' rows, one prefab a row's view type (SlotCasinoListPresenter.ItemKind; FreeChipItemBase's 0 and 1).
            ["RALVEREL.SlotCasinoLobbyPanel"] = panel => Rows(panel, "SlotCasino/LobbyRow", "SlotCasino/LobbySlotGame", "SlotCasino/LobbyRow",
                "SlotCasino/LobbyRow", "SlotCasino/LobbyRow", "SlotCasino/LobbyCasinoGame", "SlotCasino/LobbyRow", "SlotCasino/LobbyRow", "SlotCasino/LobbyRow"),
            ["RALVEREL.SlotCasino.SlotCasinoShopCasinoChipsPanel"] = panel => Rows(panel, "SlotCasino/ChipPack", "SlotCasino/FreeChips"),
            // The membership benefits list: its title, overview (a text) and header rows and its eleven benefit rows, each
            // a row of the screen's width.
            ["RALVEREL.SlotCasino.SlotCasinoMembershipListScroll"] = list =>
            {
                SlotCasinoMembershipParams rows = ((SlotCasinoMembershipListScroll)list).Parameters;
                rows.Benefits = Enumerable.Range(0, 11).Select(i => new SlotCasinoMembershipParams.Prefab { Origin = new GameObject("_benefit[" + i + "]").AddComponent<RectTransform>() }).ToArray();
                rows.MembershipOverview.Origin.gameObject.AddComponent<Text>();
                foreach (RectTransform row in new[] { rows.Title.Origin, rows.MembershipOverview.Origin, rows.Header.Origin }.Concat(rows.Benefits.Select(b => b.Origin)))
                {
                    row.SetParent(list.transform, false);
                    row.sizeDelta = new Vector2(Screen.width, 100);
                }
            },
        };

        // A grid's row prefabs, by view type.
        private static void Rows(Component panel_, params string[] rows_)
        {
            Field<LoxodonOSAScroll_Grid>(panel_, "_scroll").Parameters.Prefabs = rows_.Select(path => Resources.Load<GameObject>(path)).ToArray();
        }
    }

    // A chip pack's row as its prefab shows it (the game holds no view of its own for it): the pack with its bonus,
    // its price, and the purchase button raising the pack's PurchaseCommand.
    public class ChipPackRow : RALVEREL.LoxodonOSAScrollItemFixedView<CasinoChipViewModel>
    {
        [SerializeField] private Text quantityText;
        [SerializeField] private Text bonusText;
        [SerializeField] private Text priceText;
        [SerializeField] private Button purchaseButton;

        protected override void BindRowFields(BindingSet<RALVEREL.ViewBase<CasinoChipViewModel>, CasinoChipViewModel> bindings)
        {
            bindings.Bind(quantityText).For(v => v.text).To(vm => vm.QuantityText).OneWay();
            bindings.Bind(bonusText.gameObject).For(v => v.activeSelf).To(vm => vm.HasBonus).OneWay();
            bindings.Bind(bonusText).For(v => v.text).To(vm => vm.BonusText).OneWay();
            bindings.Bind(priceText).For(v => v.text).To(vm => vm.PriceText).OneWay();
            bindings.Bind(purchaseButton).For(v => v.onClick).To(vm => vm.PurchaseCommand);
        }
    }
}
