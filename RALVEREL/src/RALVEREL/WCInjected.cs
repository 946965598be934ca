/*
 * Maps the JSON key "namespace" to name_space, since namespace is a C# keyword.
 */
using System;
using Newtonsoft.Json;

namespace RALVEREL
{
    [Serializable]
    public class WCInjected
    {
        [JsonProperty("namespace")]
        public string name_space;

        public string injected_id;
    }
}
