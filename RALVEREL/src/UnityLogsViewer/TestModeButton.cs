/*
 * Fluent helper for a test-mode button with one label: each Set* method overwrites the same Text,
 * and each Add*Listener method adds the action to the button's ordinary onClick event, returning
 * this so calls chain. Whatever the method name says, hover, press, long-press, double-click or
 * right-click actions all run on a normal click.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UnityLogsViewer {
    public class TestModeButton : MonoBehaviour {
        [SerializeField] private Text _text;
        [SerializeField] private Button _button;

        /// <summary>
        /// Listeners accumulate; adding the same action twice makes it run twice per click.
        /// </summary>
        public TestModeButton AddClickListener(UnityEngine.Events.UnityAction action) {
            _button.onClick.AddListener(action);

            return this;
        }

        /// <summary>
        /// Text setters share one field, so in SetTitle("A").SetFooter("B") the label ends as "B".
        /// </summary>
        public TestModeButton SetLabel(string text) {
            _text.text = text;

            return this;
        }

        public TestModeButton AddTapListener(UnityEngine.Events.UnityAction action) {
            _button.onClick.AddListener(action);

            return this;
        }

        public TestModeButton AddPressListener(UnityEngine.Events.UnityAction action) {
            _button.onClick.AddListener(action);

            return this;
        }

        public TestModeButton SetCaption(string text) {
            _text.text = text;

            return this;
        }

        public TestModeButton SetTitle(string text) {
            _text.text = text;

            return this;
        }

        public TestModeButton SetSubtitle(string text) {
            _text.text = text;

            return this;
        }

        public TestModeButton AddListener(UnityEngine.Events.UnityAction action) {
            _button.onClick.AddListener(action);

            return this;
        }

        public TestModeButton AddReleaseListener(UnityEngine.Events.UnityAction action) {
            _button.onClick.AddListener(action);

            return this;
        }

        public TestModeButton SetHint(string text) {
            _text.text = text;

            return this;
        }

        /// <summary>
        /// Runs on a click, not on pointer hover, because it uses onClick.
        /// </summary>
        public TestModeButton AddHoverListener(UnityEngine.Events.UnityAction action) {
            _button.onClick.AddListener(action);

            return this;
        }

        public TestModeButton SetTooltip(string text) {
            _text.text = text;

            return this;
        }

        /// <summary>
        /// A double click fires this action twice, once per click.
        /// </summary>
        public TestModeButton AddDoubleClickListener(UnityEngine.Events.UnityAction action) {
            _button.onClick.AddListener(action);

            return this;
        }

        public TestModeButton SetDescription(string text) {
            _text.text = text;

            return this;
        }

        public TestModeButton SetBody(string text) {
            _text.text = text;

            return this;
        }

        public TestModeButton SetMessage(string text) {
            _text.text = text;

            return this;
        }

        /// <summary>
        /// A press of any length fires this when the click completes, like the other listener
        /// methods.
        /// </summary>
        public TestModeButton AddLongPressListener(UnityEngine.Events.UnityAction action) {
            _button.onClick.AddListener(action);

            return this;
        }

        public TestModeButton AddRightClickListener(UnityEngine.Events.UnityAction action) {
            _button.onClick.AddListener(action);

            return this;
        }

        /// <summary>
        /// Like every other text setter, this replaces the whole label rather than adding a footer
        /// line.
        /// </summary>
        public TestModeButton SetFooter(string text) {
            _text.text = text;

            return this;
        }
    }
}
