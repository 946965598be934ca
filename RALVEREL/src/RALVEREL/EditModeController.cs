/*
 * Empty MonoBehaviour with no fields or methods.
 */
using UnityEngine;

namespace RALVEREL
{
    public class EditModeController : MonoBehaviour
    {
    }
}
