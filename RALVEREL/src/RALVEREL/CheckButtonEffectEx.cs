/*
 * A two-state check button that shows one of two child objects and reports clicks through a
 * callback. Awake fills in unassigned off/on objects from children found by name, OnEnable pushes
 * the stored flag into the visuals, and the click handlers flip the flag, refresh the objects,
 * then invoke the callback with the new value. When _can_off is false, a checked button ignores
 * clicks, so the user can turn it on but not off, like a radio option.
 */
using UnityEngine;

namespace RALVEREL
{
    public class CheckButtonEffectEx : MonoBehaviour
    {
        public delegate void CheckChangedHandler(bool check);
        /// <summary>
        /// Current state; it can be set in the inspector, and OnEnable applies it to the child
        /// objects.
        /// </summary>
        public bool _check;

        [SerializeField]
        private GameObject _off_obj;
        [SerializeField]
        private GameObject _on_obj;

        /// <summary>
        /// Called after the visuals are updated, with the new state; null means no one is notified.
        /// </summary>
        public CheckChangedHandler _callback_click = null;
        /// <summary>
        /// When false, clicks on a checked button are dropped, but SetCheck can still clear it from
        /// code.
        /// </summary>
        public bool _can_off = true;

        public bool IsCheck()
        {
            return _check;
        }

        private void Awake()
        {
            // Inspector references take priority; the child named "CheckOFF" is looked up only
            // when none is assigned, and a missing child leaves the field empty.
            if (!UnityExtensions.IsValid(_off_obj))
            {
                var off_tr = transform.Find("CheckOFF");
                if (UnityExtensions.IsValid(off_tr))
                    _off_obj = off_tr.gameObject;
            }

            if (!UnityExtensions.IsValid(_on_obj))
            {
                var on_tr = transform.Find("CheckON");
                if (UnityExtensions.IsValid(on_tr))
                    _on_obj = on_tr.gameObject;
            }
        }

        public bool ReadCheck()
        {
            return _check;
        }

        private void OnEnable()
        {
            // Re-applying the flag on each enable keeps the children in step with _check even if
            // the field was written directly while the object was inactive.
            SetCheck(_check);
        }
        /// <summary>
        /// Exactly one child is active afterwards: true shows the on object and hides the off
        /// object. Children that could not be found are skipped.
        /// </summary>
        public void SetCheck(bool check)
        {
            _check = check;

            if (UnityExtensions.IsValid(_off_obj))
                _off_obj.SetActive(_check == false);

            if (UnityExtensions.IsValid(_on_obj))
                _on_obj.SetActive(_check == true);
        }
        public void ApplyUncheckedVisual(bool check)
        {
            _check = check;

            if (UnityExtensions.IsValid(_off_obj))
                _off_obj.SetActive(_check == false);

            if (UnityExtensions.IsValid(_on_obj))
                _on_obj.SetActive(_check == true);
        }
        public void ShowCheckedObjects(bool check)
        {
            _check = check;

            if (UnityExtensions.IsValid(_off_obj))
                _off_obj.SetActive(_check);

            if (UnityExtensions.IsValid(_on_obj))
                _on_obj.SetActive(_check == true);
        }
        public void ApplyCheckedVisual(bool check)
        {
            _check = check;

            if (UnityExtensions.IsValid(_off_obj))
                _off_obj.SetActive(_check == true);

            if (UnityExtensions.IsValid(_on_obj))
                _on_obj.SetActive(_check == true);
        }

        /// <summary>
        /// Example: with _can_off false and _check true, the click returns with no callback; with
        /// _check false, the state becomes true and the callback receives true.
        /// </summary>
        public void OnClick()
        {
            if (!_can_off && _check == true)
                return;

            // The state is flipped before the callback, so the callback sees the new value.
            SetCheck(!_check);

            if (_callback_click != null)
                _callback_click(_check);
        }
        public void ToggleByShowChecked()
        {
            if (!_can_off && _check == true)
                return;

            ShowCheckedObjects(!_check);

            if (_callback_click != null)
                _callback_click(_check);
        }
        public void HandleClick()
        {
            if (!_can_off && _check == true)
                return;

            SetCheck(!_check);

            if (_callback_click != null)
                _callback_click(_check);
        }
        public void ToggleAndRefreshChecked()
        {
            if (!_can_off && _check == true)
                return;

            ShowCheckedObjects(!_check);

            if (_callback_click != null)
                _callback_click(_check);
        }
        public void RefreshAndNotify()
        {
            if (!_can_off && _check == true)
                return;

            ApplyCheckedVisual(_check == true);

            if (_callback_click != null)
                _callback_click(_check);
        }

        public void UpdateCheckedVisual(bool check)
        {
            _check = check;

            if (UnityExtensions.IsValid(_off_obj))
                _off_obj.SetActive(_check == true);

            if (UnityExtensions.IsValid(_on_obj))
                _on_obj.SetActive(_check);
        }
        public bool GetCheckedFlag()
        {
            return _check;
        }
        public bool GetCheckState()
        {
            return _check;
        }
        public bool GetChecked()
        {
            return _check;
        }
    }
}
