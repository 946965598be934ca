/*
 * Shows a waiting indicator after a delay. ShowPopup activates the holder object and restarts a
 * coroutine, and _show_obj appears only after 0.6 seconds. Clear, StopWaitAndHide and
 * HideWaitIndicator all stop the coroutine and hide _show_obj. Disabling the object runs Clear, so
 * a short wait never shows the indicator.
 */
using UnityEngine;
using System.Collections;

namespace RALVEREL
{
    public class TableWaitPopup : MonoBehaviour
    {
        [SerializeField]
        private GameObject _show_obj;
        private Coroutine _coroutine_obj;
        public bool ShowPopup()
        {
            if (!gameObject.activeSelf)
            {
                gameObject.SetActive(true);
            }
            // Stopping first makes repeated calls restart the 0.6 s delay instead of stacking
            // coroutines.
            this._Stop_Coroutine();
            if (_coroutine_obj == null)
            {
                _coroutine_obj = StartCoroutine(_Coroutine_ShowPopup());
            }
            return true;
        }

        private IEnumerator _Coroutine_ShowPopup()
        {
            yield return new WaitForSeconds(0.6f);
            _show_obj.SetActive(true);
        }



        public void HidePopup()
        {
            this.gameObject.SetActive(false);
        }
        private void OnDisable()
        {
            Clear();
        }

        private void _Stop_Coroutine()
        {
            if (_coroutine_obj != null)
            {
                StopCoroutine(_coroutine_obj);
                _coroutine_obj = null;
            }
        }
        public void Clear()
        {
            this._Stop_Coroutine();
            _show_obj.SetActive(false);
        }

        public void StopWaitAndHide()
        {
            this._Stop_Coroutine();
            _show_obj.SetActive(false);
        }

        public void HideWaitIndicator()
        {
            this._Stop_Coroutine();
            _show_obj.SetActive(false);
        }
    }
}
