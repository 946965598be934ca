/*
 * Moves through an ordered array of step and panel settings, showing one panel as current. Every
 * navigation method ends in GoToIndex, which updates all panels in one pass. Panels after the
 * target exit, and panels before it lose focus. The target enters on a forward move, and otherwise
 * is refocused or refreshed. The current index and step are then saved. The Try methods only
 * search by step and never change panel state.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    [Serializable]
    public class FullPanelGroup<TStep, TPanel> where TPanel : FullPanelMonoBehaviour
    {
        /// <summary>
        /// Because every valid index is greater than -1, the first navigation counts as a forward
        /// move and calls Enter on its target.
        /// </summary>
        private const int InvalidIndex = -1;

        private int _currentIndex = InvalidIndex;
        public int CurrentIndex => _currentIndex;

        private TStep _currentStep;
        public TStep CurrentStep => _currentStep;

        [SerializeField]
        private PanelSetting<TPanel, TStep>[] _settings = null;

        public PanelSetting<TPanel, TStep>[] All => _settings;

        public void GoToFirst()
        {
            GoToIndex(0);
        }

        public void GoToLastIndex()
        {
            // An empty array gives -1 here, which GoToIndex ignores.
            GoToIndex(_settings.Length - 1);
        }

        public void RefreshCurrent()
        {
            // Before any navigation the index is still -1, so this does nothing.
            GoToIndex(_currentIndex);
        }

        public void GoToNext()
        {
            GoToIndex(_currentIndex + 1);
        }

        public void GoToIndex(int index)
        {
            // Out-of-range indices are ignored, so GoToNext on the last panel does nothing.
            if (index < 0 || index >= _settings.Length)
            {
                return;
            }
            // For example, moving from 1 to 3 with five panels: panels 0 to 2 lose focus, panel 4
            // exits and panel 3 enters.
            for (int i = 0, count = _settings.Length; i < count; ++i)
            {
                if (i > index)
                {
                    _settings[i].Panel.Exit();
                    continue;
                }

                if (i < index)
                {
                    _settings[i].Panel.SetFocus(false);
                    continue;
                }

                // Going back or reselecting the same index refocuses or refreshes the target
                // panel; only a forward move calls Enter.
                if (_currentIndex >= index)
                {
                    if (_settings[i].Panel.Focused)
                    {
                        _settings[i].Panel.Refresh();
                        continue;
                    }

                    _settings[i].Panel.SetFocus(true);
                    continue;
                }

                _settings[i].Panel.Enter();
            }

            // The index is saved only after the loop, because the loop compares the target with
            // the previous index.
            _currentIndex = index;
            _currentStep = _settings[index].Step;
        }

        /// <summary>
        /// Goes to the first matching step; when no step matches, nothing happens.
        /// </summary>
        public void GoToStep(TStep step)
        {
            for (int i = 0, count = _settings.Length; i < count; ++i)
            {
                // Static Equals lets null steps match null, and the first match wins when steps
                // repeat.
                if (Equals(_settings[i].Step, step))
                {
                    GoToIndex(i);
                    return;
                }
            }
        }

        public bool TryGetPanel(TStep step, out TPanel panel)
        {
            panel = null;
            for (int i = 0, count = _settings.Length; i < count; ++i)
            {
                if (Equals(_settings[i].Step, step))
                {
                    panel = _settings[i].Panel;
                    // A matching entry that fails IsValid returns false but still leaves the
                    // reference in panel.
                    return UnityExtensions.IsValid(panel);
                }
            }
            // No matching step returns false, with panel left null.
            return false;
        }

        /// <summary>
        /// Works like TryGetPanel, but the panel must also be of type T.
        /// </summary>
        public bool TryGetPanelAs<T>(TStep step, out T panel) where T : TPanel
        {
            panel = null;
            for (int i = 0, count = _settings.Length; i < count; ++i)
            {
                if (Equals(_settings[i].Step, step))
                {
                    var cast = _settings[i].Panel as T;
                    if (null == cast)
                    {
                        // A matching panel of a different type returns false.
                        return false;
                    }
                    panel = cast;
                    return UnityExtensions.IsValid(panel);
                }
            }
            return false;
        }
    }
}
