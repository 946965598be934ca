/*
 * Turns this object about z so it faces from the source holder's position toward the target's.
 */
using UnityEngine;
using UnityEngine.Serialization;

namespace RALVEREL.Splash
{
    public class UILookAtBehaviour : MonoBehaviour
    {
        [FormerlySerializedAs("bios")]
        [SerializeField] private float angleOffset;

        public void LookAt(IUiTransformHolder source, IUiTransformHolder target)
        {
            Vector3 diff = target.Transform.position - source.Transform.position;
            Vector3 rot = transform.eulerAngles;
            // Target straight above source: Atan2(1, 0) gives 90 degrees, plus angleOffset.
            rot.z = Mathf.Atan2(diff.y, diff.x) * Mathf.Rad2Deg + angleOffset;
            transform.eulerAngles = rot;
        }
    }
}
