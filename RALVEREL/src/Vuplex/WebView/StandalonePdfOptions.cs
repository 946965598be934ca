/*
 * Groups page-setup settings for printing a web view to PDF and serializes them with Unity's
 * JsonUtility, which writes the public fields by name.
 */
using System;
using UnityEngine;

namespace Vuplex.WebView {
    [Serializable]
    public class StandalonePdfOptions {

        public bool Landscape;
        public float MarginBottom;
        public float MarginLeft;
        public float MarginRight;
        public float MarginTop;
        public StandalonePdfMarginType MarginType;
        public string PageRanges = "";
        public float PaperHeight;
        public float PaperWidth;
        public bool PreferCssPageSize;
        public bool PrintBackground;
        public float Scale;

        public string ToJson() {
            return JsonUtility.ToJson(this);
        }

        /// <summary>
        /// Returns the same JSON, so logging an instance shows every setting.
        /// </summary>
        public override string ToString() {
            return ToJson();
        }
    }
}
