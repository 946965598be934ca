/*
 * Fills the shop panel's purchase slots with the purchase manager's diamond products, pairing slot
 * i with product i.
 */
using UnityEngine;

namespace RALVEREL {
    public class Lobby_Shop_Popup_MainPanel : MonoBehaviour {
        
            #region Property
            [SerializeField] private Lobby_Shop_Purchase_Item[] _item;
            #endregion

            #region PublicMethod
            public void InitData() {
                var goods = Singleton2<PurchaseManager>.Instance.GetDiamonds();
                for (int i = 0; i < _item.Length; i++) {
                    // Slots past the product count keep their old contents. With 5 slots and 3
                    // products, slots 3 and 4 are left untouched, and a null list leaves every
                    // slot untouched.
                    if (goods != null && goods.Count > i) {
                        _item[i].SetItem(goods[i].quantity, goods[i].price, goods[i].id);
                    }
                }
            }
            #endregion
    }
}
