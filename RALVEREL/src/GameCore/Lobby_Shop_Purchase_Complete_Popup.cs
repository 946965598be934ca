/*
 * Purchase-complete popup. For each diamond product from the purchase manager, it activates the
 * matching slot object when the product id equals "purchase_id" or its quantity equals
 * "diamont_count". It then sends a user config call for shop_jewel_popup.
 */
using UnityEngine;

namespace RALVEREL
{
    public class Lobby_Shop_Purchase_Complete_Popup : BasePopupMonoBehaviour
    {
        [SerializeField]
        GameObject[] _diaGoList;


        public override PopupType2 PopupType { get { return PopupType2.Diamond_Purchase_Complete; } }

        public override bool ShowPopup()
        {
            var rect = GetComponent<RectTransform>();
            if (null != rect)
            {
                UiTextHelpers.ResetOffsets(rect);
            }

            // -1 remains when the count is absent, so only the id test can then match unless a
            // product has quantity -1.
            var get_cc = -1;
            if (_vParam.ContainsKey("diamont_count"))
            {
                get_cc = _vParam.GetInt("diamont_count");
            }

            var cash_list = Singleton2<PurchaseManager>.Instance.GetDiamonds();
            if (false == ProductRules.IsEmpty(cash_list))
            {
                for (int i = 0; i < cash_list.Count; i++)
                {
                    _diaGoList[i].SetActive(cash_list[i].id == _vParam.GetText("purchase_id") || cash_list[i].quantity == get_cc);
                }
            }

            NetworkHub.Sender.SetUserConfig(global::PopupType.shop_jewel_popup, "", 0);

            return true;
        }

        public override void OnClickClose()
        {
            ClosePopup();
        }
    }
}
