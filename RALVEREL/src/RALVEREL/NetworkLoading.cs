/*
 * Declares an empty MonoBehaviour with no fields or behaviour of its own.
 */
using UnityEngine;

namespace RALVEREL
{
    public class NetworkLoading : MonoBehaviour
    {
    }
}
