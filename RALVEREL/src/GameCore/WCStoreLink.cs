/*
 * Serializable set of strings keyed by platform or browser name, each null until assigned.
 */
using System;
namespace RALVEREL {
    [Serializable]
    public class WCStoreLink
    {
        public string browser;
        public string ios;
        public string android;
        public string mac;
        public string windows;
        public string linux;
        public string chrome;
        public string firefox;
        public string safari;
        public string edge;
        public string opera;
    }
}
