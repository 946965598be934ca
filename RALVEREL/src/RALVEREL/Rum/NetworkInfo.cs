/*
 * Carries an IP string and an address-family string as a record that serializes to JSON.
 */
using System;
using Newtonsoft.Json;

namespace RALVEREL.Rum
{

/// <summary>
/// Newtonsoft leaves a field out of the JSON while it is null, so readers must accept either key
/// being absent.
/// </summary>
[Serializable]
public class NetworkInfo
{
    // IP Address
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string IP;

    // Network Type
    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public string AddressFamily;
}
}
