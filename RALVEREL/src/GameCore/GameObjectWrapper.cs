/*
 * Wraps a serialized GameObject with an Active flag that reads and sets activeSelf.
 */
using System;
using UnityEngine;

namespace RALVEREL
{
    [Serializable]
    public class GameObjectWrapper : SerializedWrapper<GameObject>
    {
        public bool Active
        {
            // False when no object is assigned.
            get { return _value && _value.activeSelf; }
            set
            {
                // Returns early when nothing is assigned or the state already matches, so
                // SetActive is skipped.
                if (!_value || _value.activeSelf == value)
                    return;
                _value.SetActive(value);
            }
        }
    }
}
