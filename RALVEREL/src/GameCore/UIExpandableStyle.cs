/*
 * Declares an empty class with no fields or methods.
 */
using UnityEngine;

namespace RALVEREL
{
    public class UIExpandableStyle
    {
    }
}
