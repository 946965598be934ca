/*
 * Base for UI elements with a normal and an expanded style; Expand records the state and hands the
 * matching style to a subclass, either instantly or animated.
 */
using UnityEngine;

namespace RALVEREL
{
    public abstract class UIExpandable<T> : UIMonoBehaviour where T : UIExpandableStyle
    {
        [SerializeField] protected T _styleNormal;
        [SerializeField] protected T _styleExpanded;

        private bool _isExpanded;

        public virtual void Expand(bool isExpanded, bool forceUpdate = false)
        {
            // A forced call applies the style instantly even if the state is unchanged; otherwise,
            // repeating the current state does nothing.
            if (forceUpdate)
            {
                _isExpanded = isExpanded;
                UpdateStyle(GetStyle(isExpanded));
                return;
            }

            if (_isExpanded == isExpanded)
            {
                return;
            }

            _isExpanded = isExpanded;
            ApplyStyleAnimated(GetStyle(isExpanded));
        }

        protected abstract void UpdateStyle(T style);

        protected abstract void ApplyStyleAnimated(T style);

        private T GetStyle(bool isExpanded)
        {
            return isExpanded ? _styleExpanded : _styleNormal;
        }
    }
}
