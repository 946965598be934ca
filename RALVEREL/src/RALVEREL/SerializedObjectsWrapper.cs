/*
 * Serializable wrapper that exposes a Unity-serialized array of objects of one type.
 */
using System;
using UnityEngine;

namespace RALVEREL
{
    [Serializable]
    public class SerializedObjectsWrapper<T> where T : UnityEngine.Object
    {
        [SerializeField]
        protected T[] _values = null;
        public T[] Values => _values;
    }
}
