/*
 * Serializable data holder with API endpoint strings, an analytics URL and a country list; it
 * contains no logic.
 */
using System;

namespace RALVEREL
{
    [Serializable]
    public class NetTestUrl
    {
        public string vaApi1;
        public string vaApi2;
        public string ffApi1;
        public string ffApi2;
        public string AnalyticsUrl;
        public string[] gaCountryList;
    }
}
