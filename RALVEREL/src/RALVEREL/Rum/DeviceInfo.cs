/*
 * Device details for serialization; Newtonsoft.Json leaves out any of the four strings that is
 * null, so the output holds only the fields that were set.
 */
using System;
namespace RALVEREL.Rum {
    [Serializable]
    public class DeviceInfo {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Model;
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string OSVersion;
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Processor;
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Graphics;
    }
}
