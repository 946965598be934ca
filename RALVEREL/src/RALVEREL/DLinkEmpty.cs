/*
 * A DLinkData variant whose item type is always an empty string, whether built with no arguments
 * or from a string dictionary.
 */
using System.Collections.Generic;

namespace RALVEREL {
    [System.Serializable]
    public class DLinkEmpty : DLinkData {
        public override string ItemType {
            get {
                return string.Empty;
            }
        }
        /// <summary>
        /// Both base arguments are empty strings.
        /// </summary>
        public DLinkEmpty() : base(string.Empty, string.Empty) { }

        /// <summary>
        /// Whatever the dictionary holds, ItemType still returns empty.
        /// </summary>
        public DLinkEmpty(Dictionary<string, string> hashTable) : base(hashTable) { }
    }
}
