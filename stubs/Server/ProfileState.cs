// Stand-in for the game's servers: what they keep of an account's profile and settings (citizenship, avatar, NFT
// wallet, KYC, pending deletion, language and settings).
using System.Collections.Generic;

namespace Server
{
    public partial class Account
    {
        public string country = "US";
        public int avatar_id;
        public string avatar_url = "";
        public byte avatar_ty;
        public string nft_wallet = "";

        // ReviewStatus: 0 none, 1 review (documents sent), 2 verify, 3 reject; kyc_dt in Unix seconds.
        public byte kyc_state;
        public long kyc_dt;
        public string kyc_name = "";
        public string kyc_country = "";
        public string kyc_address1 = "";
        public string kyc_address2 = "";
        public string kyc_birth = "";
        // The documents sent, as kept in the kyc folder beside the server's state.
        public List<string> kyc_files = new List<string>();
        public List<string> kyc_reject_items = new List<string>();
        public string kyc_reject_reason = "";

        // When the account asked to be deleted (Unix ms), 0 if it did not; a login meanwhile may cancel it.
        public long delete_requested_ms;

        // LanguageCode, and the settings JSON the client last sent.
        public byte lang;
        public string setting_json = "";
    }
}
