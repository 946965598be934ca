/*
 * Moves keyboard focus among the serialized input fields when Tab is pressed, visiting only fields
 * that are currently enabled, in their inspector array order, and wrapping from the last back to
 * the first. Awake subscribes to each field's enable, disable and select events. Enabled fields
 * are kept in a sorted dictionary keyed by array index, so its value list follows inspector order
 * while fields come and go. _currentIndex is a position in that value list, not an array index.
 * OnSelect updates it, OnInputDisabled prunes the dictionary, and Update advances it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


namespace RALVEREL
{
    public class GGInputFieldNavigator : MonoBehaviour
    {
        [SerializeField] private GGInputField[] _inputFields;

        /// <summary>
        /// Keyed by array index; a disabled field is removed, and its key is added back when it is
        /// enabled again.
        /// </summary>
        private SortedDictionary<int, GGInputField> _inputs = new SortedDictionary<int, GGInputField>();
        private int _currentIndex = -1;

        void Awake()
        {
            for (int i = 0, count = _inputFields.Length; i < count; i++)
            {
                var inputField = _inputFields[i];
                // Copied per iteration because the lambda would otherwise capture the shared loop
                // variable and see its final value.
                var idx = i;

                inputField.onDisable.AddListener(OnInputDisabled);
                inputField.onSelect.AddListener(OnSelect);
                inputField.onEnable.AddListener(x => Enabled(idx, x));

                // Fields already active at Awake are registered here directly; the ContainsKey
                // check in Enabled keeps a later onEnable from adding them twice.
                if (inputField.gameObject.activeInHierarchy)
                {
                    Enabled(idx, inputField);
                }
            }
        }

        private void Enabled(int idx, GGInputField x)
        {
            if (_inputs.ContainsKey(idx))
            {
                return;
            }

            _inputs.Add(idx, x);

            // 부팅 때 첫 번째 인풋 포커스 이벤트 발생 안하는 처리
            if (idx == 0)
            {
                _currentIndex = 0;
                if (!string.IsNullOrEmpty(x.text))
                {
                    x.Select();
                }
                x.ActivateInputField();
            }
        }

        private void OnInputDisabled(GGInputField inputField)
        {
            // Copied to a list first so the dictionary is not changed while it is being
            // enumerated.
            var list = _inputs.Where(x => x.Value == inputField).ToList();
            foreach (var kv in list)
            {
                _inputs.Remove(kv.Key);
            }

            if (_inputs.Count == 0)
            {
                _currentIndex = -1;
            }
        }

        private void OnSelect(GGInputField inputField)
        {
            // FindIndex gives -1 for a field that is not registered, which makes the Tab guard in
            // Update return early.
            _currentIndex = _inputs.Values.ToList().FindIndex(x => x == inputField);
        }

        void Update()
        {
            if (Input.GetKeyDown(KeyCode.Tab))
            {
                var inputVals = _inputs.Values.ToList();
                // Tab is ignored unless the tracked field still exists and actually has focus.
                if (_currentIndex < 0 || _currentIndex >= inputVals.Count || !inputVals[_currentIndex].isFocused)
                {
                    return;
                }

                var values = _inputs.Values.ToList();

                // With three enabled fields at position 2, the index becomes 3, which is past the
                // end, so it wraps to 0.
                _currentIndex++;
                if (_currentIndex >= values.Count)
                {
                    _currentIndex = 0;
                }

                if (!string.IsNullOrEmpty(values[_currentIndex].text))
                {
                    values[_currentIndex].Select();
                }
                values[_currentIndex].ActivateInputField();
            }
        }
    }
}
