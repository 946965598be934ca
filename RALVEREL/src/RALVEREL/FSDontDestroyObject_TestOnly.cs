/*
 * Destroys its own GameObject immediately as soon as it wakes.
 */
using UnityEngine;
using UnityEngine.Serialization;

namespace RALVEREL
{
    public class FSDontDestroyObject_TestOnly : MonoBehaviour
    {
        private void Awake()
        {
            DestroyImmediate( gameObject );
        }
    }
}
