/*
 * Moves this object to the world position of the given UI transform holder.
 */
using UnityEngine;

namespace RALVEREL.Splash
{
    public class SetPosBehaviour : MonoBehaviour
    {
        public void SetPos(IUiTransformHolder target)
        {
            transform.position = target.Transform.position;
        }
    }
}
