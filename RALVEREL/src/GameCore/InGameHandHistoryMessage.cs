/*
 * Fills the first two shared text slots of the inherited _holder for a hand-history row. One
 * overload shows two texts; the other shows one text and hides the second slot, so a reused row
 * keeps no stale text. Both require _commonTexts to hold at least two entries.
 */
using UnityEngine;

namespace RALVEREL
{
    public class InGameHandHistoryMessage : InGameHandHistoryInfoItem
    {
        public void SetItem(string text1, string text2)
        {
            _holder._commonTexts[0].gameObject.SetActive(true);
            _holder._commonTexts[0].text = text1;
            _holder._commonTexts[1].gameObject.SetActive(true);
            _holder._commonTexts[1].text = text2;
        }

        public void SetItem(string actionString)
        {
            _holder._commonTexts[0].gameObject.SetActive(true);
            _holder._commonTexts[0].text = actionString;
            _holder._commonTexts[1].gameObject.SetActive(false);
        }
    }
}
