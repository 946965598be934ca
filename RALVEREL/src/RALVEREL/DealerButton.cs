/*
 * Places the dealer button either at a world point or centred under a parent transform, and shows
 * or hides it, with each show resetting its scale to one.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace RALVEREL
{
    public class DealerButton : MonoBehaviour
    {
        public void SetPosition(Vector3 worldPoint)
        {
            // A zero vector counts as no position, so the button keeps its place and its current
            // visibility.
            if (worldPoint == Vector3.zero) return;

            
            transform.position = worldPoint;
            Show(true);
        }
        void OnDisable()
        {
        }
        public void SetPosition(Transform parent)
        {
            // A null parent hides the button instead of reparenting it.
            if (parent == null)
            {
                Show(false);
                return;
            }

            Show(true);
            transform.SetParent(parent);
            transform.localPosition = Vector3.zero; //for user change To center
        }
        public void Show(bool isShow)
        {
            gameObject.SetActive(isShow);
            if (isShow)
            {
                // Scale is reset on every show, undoing any scale left from earlier changes.
                transform.localScale = Vector3.one;
            }
        }
    }
}
