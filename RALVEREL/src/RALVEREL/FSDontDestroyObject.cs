/*
 * Keeps its GameObject alive across scene loads, starting from Awake.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace RALVEREL
{
    public class FSDontDestroyObject : MonoBehaviour
    {
        void Awake()
        {
            DontDestroyOnLoad(this.gameObject);
        }
    }
}
