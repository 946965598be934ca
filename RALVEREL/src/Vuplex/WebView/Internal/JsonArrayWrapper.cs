using System;

namespace Vuplex.WebView.Internal {
    /// <summary>
    /// Wraps a JSON array string and exposes the array's results as the value of the `Items` field
    /// so that the data can be deserialized using Unity's JsonUtility class.
    /// </summary>
    [Serializable]
    public class JsonArrayWrapper<T> {
        /// <summary>
        /// JsonUtility cannot deserialize a top-level array, so the array must sit under this field
        /// name.
        /// </summary>
        public T[] Items;

        public JsonArrayWrapper() {}
        public JsonArrayWrapper(T[] items) {
            Items = items;
        }
    }
}
