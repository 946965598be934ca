/*
 * Binds a UI toggle to a test option: a title, a getter that supplies the current value, and a
 * listener for user changes.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace UnityLogsViewer
{
    public class TestModeToggle : MonoBehaviour
    {
        [SerializeField] private Text _text;
        [SerializeField] private Toggle _toggle;

        private Func<bool> _valueGetter;

        private void OnEnable()
        {
            // Re-reads the getter each time the toggle is shown so changes made elsewhere appear,
            // without firing listeners.
            if (_valueGetter != null)
                _toggle.SetIsOnWithoutNotify(_valueGetter());
        }

        public TestModeToggle SetTitle(string title)
        {
            _text.text = title;
            return this;
        }

        public TestModeToggle AddListener(Func<bool> valueGetter, UnityAction<bool> listener)
        {
            _valueGetter = valueGetter;
            // Sets the initial state without notifying, so the listener added next does not fire
            // for it.
            _toggle.SetIsOnWithoutNotify(_valueGetter());
            _toggle.onValueChanged.AddListener(listener);
            return this;
        }
    }
}
