/*
 * Empty MonoBehaviour with no fields or methods of its own.
 */
using UnityEngine;

namespace RALVEREL
{
    public class ScreenPreserverEditorOnly : MonoBehaviour
    {
    }
}
