/*
 * Serializable user record holding an ID, a country code and a state. Json.NET leaves any of these
 * fields out of the output when it is null.
 */
using System;
using Newtonsoft.Json;

namespace RALVEREL.Rum
{
    [Serializable]
    public class UserInfo
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ID;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CountryCode;
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string CountryState;
    }
}
