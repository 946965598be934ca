/*
 * Maps a wrapped CanvasGroup's alpha to a bool visibility flag, ignoring writes when no group is
 * assigned.
 */
using System;
using UnityEngine;

namespace RALVEREL
{
    [Serializable]
    public class CanvasGroupWrapper : SerializedWrapper<CanvasGroup>
    {
        public bool Visible
        {
            // Only full alpha counts as visible, so 0.5 reads as hidden.
            get { return _value && _value.alpha >= 1.0f; }
            set
            {
                if (!_value)
                    return;
                _value.alpha = value ? 1.0f : 0.0f;
            }
        }
    }
}
