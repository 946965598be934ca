/*
 * Keeps a paired object in the opposite state: enabling this component hides otherObj, disabling
 * it shows otherObj again, and nothing happens when none is assigned.
 */
using UnityEngine;

namespace ELMERIA
{
    public class ObjectPairOnOff : MonoBehaviour
    {
        [SerializeField]
        private GameObject otherObj;

        private void OnEnable()
        {
            if (otherObj != null)
            {
                otherObj.SetActive(value: false);
            }
        }

        private void OnDisable()
        {
            if (otherObj != null)
            {
                otherObj.SetActive(value: true);
            }
        }
    }
}
