/*
 * Stores key/value pairs as a list of serializable entries, because a Unity-serializable field can
 * hold a list but not a Dictionary. Every lookup scans the list linearly and matches keys with
 * object.Equals, so each operation costs time in proportion to Count. Entries keep their insertion
 * order. Keys stay unique only because TryAdd and Add reject a key that is already present.
 * Nothing here removes an entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace RALVEREL
{
    [Serializable]
    public class SerializableDictionary<TKey, TValue> where TValue : new()
    {
        /// <summary>
        /// One stored pair. Both fields are public and serialized, so Key and Value can be changed
        /// directly.
        /// </summary>
        [Serializable]
        public class KeyValue<TTKey, TTValue> where TTValue : new()
        {
            [SerializeField]
            public TTKey Key;

            [SerializeField]
            public TTValue Value;
        }

        [SerializeField]
        private List<KeyValue<TKey, TValue>> _items = new List<KeyValue<TKey, TValue>>();

        /// <summary>
        /// Keys and Values are lazy projections over the list. They reflect later changes and run
        /// in insertion order.
        /// </summary>
        public IEnumerable<TKey> Keys => _items.Select(x => x.Key);

        public IEnumerable<TValue> Values => _items.Select(x => x.Value);

        public int Count => _items.Count;

        /// <summary>
        /// Returns false and leaves the list unchanged when the key already exists. Otherwise it
        /// appends a new pair and returns true.
        /// </summary>
        public bool TryAdd(TKey key, TValue value)
        {
            for (int i = 0, count = _items.Count; i < count; i++)
            {
                if (object.Equals(_items[i].Key, key))
                {
                    return false;
                }
            }

            _items.Add(new KeyValue<TKey, TValue>() { Key = key, Value = value });
            return true;
        }

        public bool ContainsKey(TKey key)
        {
            for (int i = 0, count = _items.Count; i < count; i++)
            {
                if (object.Equals(_items[i].Key, key))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same duplicate scan as TryAdd, but a repeated key throws ArgumentException that includes
        /// the key text.
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            for (int i = 0, count = _items.Count; i < count; i++)
            {
                if (object.Equals(_items[i].Key, key))
                {
                    throw new ArgumentException(string.Format("An item with the same key has already been added. Key: {0}", key));
                }
            }

            _items.Add(new KeyValue<TKey, TValue>() { Key = key, Value = value });
        }

        /// <summary>
        /// On a miss, value is set to default(TValue), which is null for reference types.
        /// </summary>
        public bool TryGetValue(TKey key, out TValue value)
        {
            for (int i = 0, count = _items.Count; i < count; i++)
            {
                if (object.Equals(_items[i].Key, key))
                {
                    value = _items[i].Value;
                    return true;
                }
            }

            value = default(TValue);
            return false;
        }

        /// <summary>
        /// Unlike a Dictionary indexer, the setter never adds a pair. An unknown key throws
        /// KeyNotFoundException on both get and set, so new keys must go through Add or TryAdd.
        /// </summary>
        public TValue this[TKey key]
        {
            get
            {
                // A null key is rejected before scanning, so a null key stored through Add cannot
                // be read by the indexer. TryGetValue can still read it.
                if (key == null)
                {
                    throw new ArgumentNullException("key");
                }

                for (int i = 0, count = _items.Count; i < count; i++)
                {
                    if (object.Equals(_items[i].Key, key))
                    {
                        return _items[i].Value;
                    }
                }

                throw new KeyNotFoundException();
            }
            set
            {
                if (key == null)
                {
                    throw new ArgumentNullException("key");
                }

                if (value == null && default(TValue) != null)
                {
                    throw new ArgumentNullException("value");
                }

                for (int i = 0, count = _items.Count; i < count; i++)
                {
                    if (object.Equals(_items[i].Key, key))
                    {
                        // Replaces the value in place on the first matching entry. Keys are
                        // unique, so there is only one such entry.
                        _items[i].Value = value;
                        return;
                    }
                }

                throw new KeyNotFoundException();
            }
        }
    }
}
