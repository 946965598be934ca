/*
 * Carries the query parameters of a utm deep link: the base receives the raw map, and every pair
 * is copied into AddQuery except the PropertyNameValue key and pairs whose key or value is null,
 * empty or whitespace. AddQuery and the type name are kept out of JSON.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RALVEREL
{
    /// <summary>
    ///     呼び出し側のWebページ（ブログ/記事など）から送られてくるutmパラメーターをそのままアプリ側に引き継いだ非DLinkクエリとしての
    ///     パラメーターが保持されたカスタムDLinkパラメータ
    /// </summary>
    [Serializable]
    public class DLinkUTM : DLinkData
    {
        /// <summary>
        ///     type 'utm'
        /// </summary>
        [JsonIgnore]
        public override string ItemType => "utm";

        /// <summary>
        ///     DLinkプロパティーリスト（utmを含む）
        /// </summary>
        [JsonIgnore]
        public Dictionary<string, string> AddQuery = new Dictionary<string, string>();

        public DLinkUTM(Dictionary<string, string> param) : base(param)
        {
            foreach (var kvp in param)
            {
                //Exclude Key
                if (!kvp.Key.Equals(PropertyNameValue) &&
                    !kvp.Key.Equals(PropertyNameValue) &&
                    !string.IsNullOrWhiteSpace(kvp.Key) &&
                    !string.IsNullOrWhiteSpace(kvp.Value))
                {
                    // For example, {"utm_source":"blog","x":" "} leaves only utm_source in
                    // AddQuery.
                    AddQuery[kvp.Key] = kvp.Value;
                }
            }
        }
    }
}
