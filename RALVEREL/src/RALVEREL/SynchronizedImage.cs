/*
 * Image that copies its target Image's color and sprite every frame, assigning each only when it
 * differs.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SynchronizedImage : Image
    {
        [SerializeField]
        private Image _target;

        private void Update()
        {
            // Skips the frame while UnityExtensions.IsValid rejects the target.
            if (!UnityExtensions.IsValid(_target))
            { return; }

            if (_target.color != color)
            {
                color = _target.color;
            }

            if (_target.sprite != sprite)
            {
                sprite = _target.sprite;
            }
        }
    }
}
