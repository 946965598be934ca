/*
 * Rebuilds a SoftMask after the screen size changes. Update compares the current size with the
 * last one seen; on a change it restarts a 0.2 second wait, so a burst of resizes causes one
 * reset. The reset turns the mask off, forces a canvas update, and turns it back on.
 */
using Coffee.UISoftMask;
using UnityEngine;

namespace UI
{
    [RequireComponent(typeof(SoftMask))]
    public class SoftMaskCheck : MonoBehaviour
    {
        [SerializeField] private SoftMask _mask = null;
        private int _width;
        private int _height;
        private Coroutine _coroutine;

        void Update()
        {
            if (_width != Screen.width ||
                _height != Screen.height)
            {
                _width = Screen.width;
                _height = Screen.height;
                // Stops any pending reset so only the newest size change counts.
                if (_coroutine != null)
                {
                    StopCoroutine(_coroutine);
                }

                _coroutine = StartCoroutine(ReSetStencil());
            }
        }

        System.Collections.IEnumerator ReSetStencil()
        {
            yield return new WaitForSeconds(.2f);
            // Cleared first so a later size change does not stop a finished coroutine.
            _coroutine = null;
            _mask.enabled = false;
            Canvas.ForceUpdateCanvases();
            _mask.enabled = true;
        }

        private void Start()
        {
            _width = Screen.width;
            _height = Screen.height;
        }

        void OnDisable()
        {
            if (_coroutine != null)
            {
                StopCoroutine(_coroutine);
            }
        }

        /// <summary>
        /// When the component is reset in the editor, this fills the mask field from the required
        /// SoftMask.
        /// </summary>
        void Reset()
        {
            _mask = GetComponent<SoftMask>();
        }
    }
}
