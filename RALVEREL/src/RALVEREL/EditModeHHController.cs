/*
 * Empty MonoBehaviour component that declares no fields or methods.
 */
using UnityEngine;

namespace RALVEREL
{
    public class EditModeHHController : MonoBehaviour
    {
    }
}
