/*
 * Serializable guide item data that adds a Title string to GuideItemData.
 */
using System;

namespace RALVEREL
{
    [Serializable]
    public class GuideSubTitleItemData : GuideItemData
    {
        public string Title;
    }
}
