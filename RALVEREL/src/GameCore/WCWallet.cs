/*
 * Plain serializable record for one wallet: identity and text fields, string lists of chains,
 * versions and sdks, and nested records for image URLs, store and app links, injected entries and
 * metadata.
 */
using System;

namespace RALVEREL
{
    [Serializable]
    public class WCWallet
    {
        public string id;
        public string name;
        public string slug;
        public string description;
        public string homepage;
        public string[] chains;
        public string[] versions;
        public string[] sdks;
        public string app_type;
        public string image_id;
        public WCImageUrl image_url;
        public WCStoreLink app;
        public WCInjected[] injected;
        public WCAppLink mobile;
        public WCAppLink desktop;
        public WCMetadata metadata;
        public string updateAt;
    }
}
