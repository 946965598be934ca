/*
 * Shows one row of a fixed set of item slots. SetDisp fills the slots in order from the wallets
 * list and hides the surplus, or hides every slot when there is no data.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    public class NftExplorerRow : MonoBehaviour
    {
        [SerializeField] NftExplorerItem[] _items;

        /// <summary>
        /// Display the corresponding data
        /// </summary>
        /// <param name="datas">List of data for items</param>
        public void SetDisp(NftExplorerScroll.NftCardData datas)
        {
            if (datas == null)
            {
                foreach (NftExplorerItem item in _items) item.SetActive(false);
                return;
            }

            // Slots beyond the wallet count are hidden and wallets beyond the slot count are
            // ignored; e.g. 4 slots and 2 wallets show slots 0 and 1 and hide 2 and 3.
            for (int i = 0, max = _items.Length, max2 = datas.wallets.Count; i < max; ++i)
            {
                if (i < max2)
                {
                    _items[i].SetActive(true);
                    _items[i].SetDisp(datas.wallets[i], datas.onClick);
                }
                else
                {
                    _items[i].SetActive(false);
                }
            }
        }
    }

}
