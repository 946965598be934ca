/*
 * Holds a serializable pair of an integer type and a description text.
 */
using UnityEngine;

namespace RALVEREL
{
    [System.Serializable]
    public class GuideItemData
    {
        public int Type;
        public string Desc;
    }
}
