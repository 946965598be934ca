/*
 * Hand-history row that writes a main text and a sub text into its holder's first two common
 * texts.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameHandHistoryItemAnte : InGameHandHistoryInfoItem
    {
        public void SetItem(string text, string sub)
        {
            _holder._commonTexts[0].text = text;
            _holder._commonTexts[1].text = sub;
        }
    }
}
