/*
 * Posts a form holding only user_id to the NftListing endpoint through PostFormAsync and returns
 * an ApiResult wrapping a ListingItem. The silent flag is passed straight through as the second
 * argument.
 */
using Cysharp.Threading.Tasks;

public static partial class ApiClient
{
    public static class Listings
    {
        /// <summary>
        /// Listing of one user's collectible on the marketplace: its name, owner, price, creator,
        /// page link and image.
        /// </summary>
        public static class NftOpenSea
        {
            public static UniTask<ApiResult<ListingItem>> PostListing(string userId, bool silent = false)
            {
                return PostFormAsync<ListingRequest, ListingItem>(new ListingRequest(userId), silent, "PostAsync");
            }

            private class ListingRequest : ApiRequest
            {
                /// <summary>
                /// The private setter means the value is fixed by the constructor and only read
                /// back by CreateForm.
                /// </summary>
                public string user_id { get; private set; }

                public ListingRequest(string userId)
                {
                    user_id = userId;
                }

                public override UnityEngine.WWWForm CreateForm()
                {
                    // Starts from the base form so whatever it already holds is kept, then adds
                    // user_id under the same name the property uses.
                    var form = base.CreateForm();
                    form.AddField("user_id", user_id);
                    return form;
                }

                public override string ApiName => "NftListing";
                public override ApiDomain DomainType => ApiDomain.Api;
                public override CertKind CertType => CertKind.PassWithPublicKey;
                public override PathKind PathType => PathKind.Get;
            }

            public class ListingItem : ApiResponse2
            {
                /// <summary>
                /// Every field starts as an empty string, so a reply that lacks one leaves ""
                /// instead of null for the code that displays it.
                /// </summary>
                public string name { get; set; } = string.Empty;
                public string owner { get; set; } = string.Empty;
                public string price { get; set; } = string.Empty;
                public string creator { get; set; } = string.Empty;
                public string permalink { get; set; } = string.Empty;
                public string image_url { get; set; } = string.Empty;
            }
        }
    }
}
