/*
 * Serializable subtype of GuideItemData that adds no members of its own.
 */
using System;
using UnityEngine;

namespace RALVEREL
{
    [Serializable]
    public class GuideDescItemData : GuideItemData
    {
    }
}
