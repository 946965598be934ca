using UnityEngine;

namespace GameCore
{
    /// <summary>
    /// Declares no members.
    /// </summary>
    public class UIExpandableStyle
    {
    }
}
