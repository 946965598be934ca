/*
 * Fetches client configuration from the ClientInfo call on the ApiV2 domain, with certificate kind
 * None. PostClientInfo wraps platform, client id and language into a ClientInfoRequest and sends
 * it as JSON through WC.PostJsonAsync. The JsonProperty names on the request give the same keys,
 * p, cid and lang, that CreateForm would post. The reply is read into ClientInfoResponse, and its
 * initializers decide what a key missing from the reply becomes.
 */
using tortenia;
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;
using Cysharp.Threading.Tasks;
using WC=ApiClient;


/*
 POST ClientInfo
 */

//    api=ClientInfo
//    platform *	数値型
//    app_version	*	文字列型	アプリケーションバージョン
//    cid         文字列型
//    lang        数値型


public static partial class ApiClient{
public static partial class Endpoints {
public static class ClientInfoApi {
/// <summary>
///  サーバーAPI ClientInfo用Request
/// </summary>
private class ClientInfoRequest : WC.ApiRequest2 {
    /// <summary>
    /// These are the same five keys the JSON body carries, so the form and the JSON body send an
    /// identical set of names.
    /// </summary>
    public override UnityEngine.WWWForm CreateForm() {
        var form = base.CreateForm();
        form.AddField("p", this.RequestKind);
        form.AddField("platform", this.platform);
        form.AddField("cid", this.ClientId);
        form.AddField("lang", this.Language);
        form.AddField("app_version", this.app_version);
        return form;
    }

    public override WC.CertKind      CertType   { get{ return WC.CertKind.None; } }
    public override WC.ApiDomain          DomainType   { get{ return WC.ApiDomain.ApiV2; } }
    public override WC.PathKind            PathType    { get{ return WC.PathKind.Conf;} }
    public override string              ApiName { get{ return "ClientInfo"; } }

	int platformValue;
	/// <summary>
	/// Neither this property nor app_version has a JsonProperty attribute, so Newtonsoft's default
	/// serialization uses the property names themselves as keys, which match the form field names.
	/// </summary>
	public int          platform		{ get { return this.platformValue; }		set { this.platformValue = value; } }
	/// <summary>
	/// RequestKind is get-only with a constant value, but Newtonsoft still writes it, so every JSON
	/// body carries p = 1.
	/// </summary>
	[JsonProperty("p")]
	public int RequestKind { get { return 1; } }
	/// <summary>
	/// The constructor overwrites this empty-string start with whatever cid it is given, null
	/// included.
	/// </summary>
	string cidValue = string.Empty;
	[JsonProperty("cid")]
	public string ClientId { get { return this.cidValue; } set { this.cidValue = value; } }
	int langValue;
	[JsonProperty("lang")]
	public int Language { get { return this.langValue; } set { this.langValue = value; } }
	string appVersionValue = Application.version;
	public string app_version { get { return this.appVersionValue; } set { this.appVersionValue = value; } }

    public ClientInfoRequest(int platform, string cid, int lang) {
        this.platform = platform;
        this.ClientId = cid;
        this.Language = lang;
    }
}
/// <summary>
/// API ClientInfo用Response
/// </summary>
public class ClientInfoResponse : WC.ApiResponse2 {

    /// <summary>
    /// When a key is absent from the reply, Newtonsoft leaves the property at its initializer, so
    /// these strings come back empty rather than null.
    /// </summary>
    public string v_recommand { get; set; } = string.Empty;
    public string v_force { get; set; } = string.Empty;
    public string v_check { get; set; } = string.Empty;
    public string v_check_url { get; set; } = string.Empty;
    public string v_check_url2 { get; set; } = string.Empty;
    [JsonProperty("ls_ip")]
    public string LsIp { get; set; } = string.Empty;
    [JsonProperty("ls_ip2")]
    public string LsIp2 { get; set; } = string.Empty;
    public int ls_port { get; set; } = 0;
    public bool ls_dns_yn { get; set; }
    /// <summary>
    /// The -1 defaults let these ints show that the server sent no value, which tells them apart
    /// from a real 0. ls_port and the *_ms values default to 0 instead, so they cannot make that
    /// distinction.
    /// </summary>
    public int shop_j { get; set; } = -1;
    public int shop_m { get; set; } = -1;
    public int shop_pm { get; set; } = -1;
    [JsonProperty("m_yn")]
    public int MYn { get; set; } = -1;
    public string m_start { get; set; } = string.Empty;
    public string m_end { get; set; } = string.Empty;
    public string m_msg { get; set; } = string.Empty;
    [JsonProperty("apk")]
    public string Apk { get; set; } = string.Empty;
    public int csv_v { get; set; } = -1;
    public string csv_v2 { get; set; } = string.Empty;
    [JsonProperty("csv")]
    public string Csv { get; set; } = string.Empty;
    public string web_url { get; set; } = string.Empty;
    public string web_url2 { get; set; } = string.Empty;

    public string pokercraft_url { get; set; } = string.Empty;
    public string ggpassavatar_url { get; set; } = string.Empty;

    public int v_brand { get; set; } = -1;
    public int v_send_membership { get; set; } = -1;
    public string client_ip { get; set; } = string.Empty;
    public int alive_send_ms { get; set; }
    public int alive_expire_ms { get; set; }

    public bool turning_send { get; set; }
    public int turning_send_ms { get; set; }

    /// <summary>
    /// RumYn and cdn_ssl_yn default to true, so an omitted flag reads as enabled. The other bools
    /// default to false.
    /// </summary>
    bool rumYnValue = true;
    [JsonProperty("rum_yn")]
    public bool RumYn { get { return this.rumYnValue; } set { this.rumYnValue = value; } }
    public int rum_sec {get;set;}

    public bool redeem_yn {get;set;}
    public bool casinobtn_yn { get; set; }
    public bool pokercraftbtn_yn { get; set; }

    //  SSL対応フラグ
    bool cdnSslValue = true;
    public bool cdn_ssl_yn { get{ return this.cdnSslValue; } set{ this.cdnSslValue = value; } }

    /// <summary>
    /// list2 is read from the key "list2" through its property name, while ConfigGroups maps
    /// "list". None of the three lists has an initializer, so each stays null when its key is
    /// missing.
    /// </summary>
    public List<ProductInfo> list2      { get { return this.lsServerEntriesValue; }     set { this.lsServerEntriesValue = value; } }
    List<ProductInfo> lsServerEntriesValue;

    [JsonProperty("list")]
    public List<ProductEntry> ConfigGroups      { get;set; }
    public List<CasinoChipProduct> list3 { get; set; }
}

/// <summary>
/// APIリクエスト関数群
/// </summary>
public static UniTask<WC.ApiResult<ClientInfoResponse>> PostClientInfo(int platform, string cid, int lang, bool silent = false) {
    // ClientInfoRequest is private to ClientInfoApi, so this method is the only way outside code
    // can build and send it.
    var request = new ClientInfoRequest(platform, cid, lang);
    // Unlike the other endpoints this one goes through PostJsonAsync.
    return WC.PostJsonAsync<ClientInfoRequest, ClientInfoResponse>(request, silent, "PostAsync");
}

}
}
}
