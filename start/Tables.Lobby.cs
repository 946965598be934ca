// The start's tables for the lobby, events and wallet jobs: the popups and rows they open (prefab files are not
// written) and what their code indexes or finds beside itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DanielLochner.Assets.SimpleScrollSnap;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo
{
    public static partial class Program
    {
        private static readonly string[][] LobbyPrefabs =
        {
            new[] { "Lobby/banner", "RALVEREL.Home_Club_Banner_Scroll_Item" },
            // The passport's brands (one a page of its swipe) and the live tours of its list.
            new[] { "Lobby/passport_brand", "RALVEREL.PassportPanel_PassportItem" },
            new[] { "Lobby/passport_tour", "RALVEREL.PassportPanel_ListItem" },
            new[] { "UI/Popup/Lobby/popup_instantiate_layer_bottom_ralverel_redeem_keypad", "RALVEREL.gallevan_redeem_keypad_popup" },
            new[] { "UI/Popup/System/popup_instantiate_fullscreen_coupon_input", "RALVEREL.CouponInputPopup" },
            new[] { "UI/Popup/System/popup_instantiate_layer_coupon_reward_W", "RALVEREL.CouponRewardPopup" },
        };

        private static readonly Dictionary<string, string[]> LobbySceneFields = new Dictionary<string, string[]>
        {
            ["RALVEREL.Home_Club_Banner_Scroll._obj"] = new[] { "Lobby/banner" },
            ["RALVEREL.PassportPanel_PassportScroll._obj"] = new[] { "Lobby/passport_brand" },
            // The redeem keypad's keys 0-9 and its last (no digit) key; the amounts its buttons add: 100, 500, 1000 T$, all.
            ["RALVEREL.UISimpleKeyPad3._key_pad_buttons"] = new[] { "", "", "", "", "", "", "", "", "", "", "" },
            ["RALVEREL.gallevan_redeem_keypad_popup._addMoneyButtons"] = new[] { "", "", "", "" },
            // The coupon reward's panels, one a CouponRewardPopup.RewardPanel.
            ["RALVEREL.CouponRewardPopup._panels"] = new[] { "", "", "", "", "", "" },
        };

        // The banner strip swipes (a scroll rect beside it); a banner is a button. The passport's brand swipe picks the
        // brand it stops at; its tour list's rows are live tours, each knowing the passport it is in.
        private static readonly Dictionary<string, Action<Component>> LobbySceneWiring = new Dictionary<string, Action<Component>>
        {
            ["RALVEREL.Home_Club_Banner_Scroll"] = c => Beside<ScrollRect>(c),
            ["RALVEREL.Home_Club_Banner_Scroll_Item"] = c => Beside<Button>(c),
            ["RALVEREL.PassportPanel_PassportScroll"] = c =>
                Field<SimpleScrollSnap>(c, "_scroll").onPanelChanged.AddListener(((RALVEREL.PassportPanel_PassportScroll)c).OnScrollEnd),
            ["RALVEREL.PassportPanel_ListScroll"] = c =>
                ((RALVEREL.PassportPanel_ListScroll)c).Parameters.ItemPrefab = Resources.Load<RectTransform>("Lobby/passport_tour"),
            // The redeem keypad's confirm button completes its input.
            ["RALVEREL.gallevan_redeem_keypad_popup"] = c =>
                Field<Button>(c, "_confirm_btn").onClick.AddListener(Field<RALVEREL.UISimpleKeyPad3>(c, "_keypad").OnInputCompleted),
            // The coupon field checks what is typed; confirm sends it.
            ["RALVEREL.CouponInputPopup"] = c =>
            {
                RALVEREL.CouponInputPopup popup = (RALVEREL.CouponInputPopup)c;
                Field<GGInputField>(c, "_code_ip").onValueChanged.AddListener(text => popup.OnInputfieldValueChanged());
                Field<Button>(c, "_confirm_btn").onClick.AddListener(popup.OnClickConfirm);
            },
            ["RALVEREL.PassportPanel_ListItem"] = c => SetField(c, "_parent", c.GetComponentInParent<RALVEREL.PassportPanel>()),
            // The passport's panels, one shown at a time: its live tours, then the redeem panels of the T-dollar, Amazon and
            // Luxon brands. "Registered tours only" starts unchecked; checking it asks for the list again.
            ["RALVEREL.PassportPanel"] = c =>
            {
                SetField(c, "_panels", new[] { "_list_scroll", "_galleVanPanel", "_amazonPanel", "_luxonPanel" }.Select(f => Field<Component>(c, f).gameObject).ToArray());
                GGCheckButton only = Field<GGCheckButton>(c, "_only_register_tour");
                Field<GameObject>(only, "_check_obj").SetActive(false);
                only.OnClick.AddListener(((RALVEREL.PassportPanel)c).OnClick_only_register_tour);
            },
        };

        // A component the scene has beside c (made once, a copy keeps its own).
        private static T Beside<T>(Component c_) where T : Component
        {
            return c_.GetComponent<T>() ?? c_.gameObject.AddComponent<T>();
        }

        // Sets a serialized field of a behaviour, as the scene's wiring sets it.
        private static void SetField(Component component_, string name_, object value_)
        {
            FieldInfo field = component_.GetType().GetField(name_, BindingFlags.Instance | BindingFlags.NonPublic);
            // A blank the prefab's own filling made (no scene around it then) gives way to the object the scene names.
            if (field.GetValue(component_) is Component blank && blank.transform.parent == component_.transform)
                UnityEngine.Object.DestroyImmediate(blank.gameObject);
            field.SetValue(component_, value_);
        }
    }
}
