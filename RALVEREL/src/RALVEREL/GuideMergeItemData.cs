/*
 * Serializable guide item that adds a MergeList of strings to GuideItemData.
 */
using System;
using System.Collections.Generic;

namespace RALVEREL
{
    [Serializable]
    public class GuideMergeItemData : GuideItemData
    {
        public List<string> MergeList;
    }
}
