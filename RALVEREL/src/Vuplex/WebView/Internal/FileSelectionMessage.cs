/*
 * Parses a file selection request from JSON through Unity's JsonUtility, which fills the fields
 * whose names match the JSON keys.
 */
using System;
using UnityEngine;

namespace Vuplex.WebView.Internal
{
    [Serializable]
    public class FileSelectionMessage
    {
        public string[] AcceptFilters;
        public bool MultipleAllowed;

        public static FileSelectionMessage FromJson(string json)
        {
            return JsonUtility.FromJson<FileSelectionMessage>(json);
        }
    }
}
