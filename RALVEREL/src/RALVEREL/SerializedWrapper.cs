/*
 * Exposes a serialized Unity object field as a read-only Value, set through serialization or
 * subclasses.
 */
using System;
using UnityEngine;

namespace RALVEREL
{
    [Serializable]
    public class SerializedWrapper<T> where T : UnityEngine.Object
    {
        [SerializeField]
        protected T _value;

        public T Value
        {
            get { return _value; }
        }
    }
}
