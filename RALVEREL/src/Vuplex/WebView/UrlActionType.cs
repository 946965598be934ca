/*
 * String constants naming the kind of navigation behind a URL change.
 */
using UnityEngine;

namespace Vuplex.WebView {
    /// <summary>
    /// <see href='https://developer.mozilla.org/en-US/docs/Web/API/NavigationType/'>Reference documentation</see>
    /// </summary>
    public class UrlActionType {

        /// <summary>
        /// Values are compared as plain strings, not as enum members.
        /// </summary>
        public static readonly string Load = "LOAD";
        public static readonly string PushState = "PUSH_STATE";
        public static readonly string ReplaceState = "REPLACE_STATE";
        public static readonly string HashChange = "HASH_CHANGE";
    }
}
