/*
 * A DLinkData with item type "uid", built either from a single uid or from parameters.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RALVEREL
{
    [Serializable]
    public class DLinkReferAFriend : DLinkData
    {
        [JsonIgnore]
        public override string ItemType => "uid";

        public DLinkReferAFriend(string uid) : base(uid, uid)
        {
        }

        public DLinkReferAFriend(Dictionary<string, string> parameters) : base(parameters)
        {
            // When the parameters leave value blank or whitespace, it falls back to Uid.
            if (string.IsNullOrWhiteSpace(value)) value = Uid;
        }
    }
}
