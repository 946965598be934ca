/*
 * Requests one system notice by number and language. PostSystemNotice builds a
 * SystemNoticeDetailRequest and posts it through WC.PostFormAsync, using certificate kind
 * PassWithPublicKey on the ApiV2 Conf path. CreateForm sends p (always 5), no, language and
 * app_version on top of the base form. The reply fills SystemNoticeResponse with a title, notice
 * text, an img value and img_h.
 */
using UnityEngine;
using tortenia;
using Newtonsoft.Json;
using Cysharp.Threading.Tasks;
using WC=ApiClient;

public static partial class ApiClient{
public static partial class Endpoints {
public static class SystemNoticeApi {

private class SystemNoticeDetailRequest : WC.ApiRequest {

    public override WWWForm CreateForm() {
        var form = base.CreateForm();

        form.AddField("p", this.RequestKind);
        // The form key is "no" while the property is RequestNo, whereas language uses the same
        // name for both.
        form.AddField("no", this.RequestNo);
        form.AddField("language", this.language);
        form.AddField("app_version",this.app_version);

        return form;
    }

    public override WC.CertKind      CertType   { get{ return WC.CertKind.PassWithPublicKey;} }
    public override WC.ApiDomain          DomainType   { get{ return WC.ApiDomain.ApiV2; } }
    public override WC.PathKind            PathType    { get{ return WC.PathKind.Conf;} }
	public override string				ApiName{ get{return "SystemNoticeDetail";}}

    public int RequestKind { get{ return 5;} }
    /// <summary>
    /// Public setters let the number and language change after construction, and CreateForm reads
    /// them only when it runs.
    /// </summary>
    public int RequestNo { get; set; }
    public int language { get; set; }
	string appVersionValue = Application.version;
	public string app_version
	{
		get { return this.appVersionValue; }
		set { this.appVersionValue = value; }
	}

    public SystemNoticeDetailRequest(int no, int language) {
        this.RequestNo = no;
        this.language = language;
    }
}

/// <summary>
/// API SystemNoticeDetail用Response
/// </summary>
public class SystemNoticeResponse : WC.ApiResponse2 {

    /// <summary>
    /// Empty-string initializers mean a reply without title, notice or img yields empty text rather
    /// than null, and img_h falls back to 0.
    /// </summary>
    string titleValue = string.Empty;
    public string title { get { return this.titleValue; } set { this.titleValue = value; } }

    string noticeValue = string.Empty;
    public string notice { get { return this.noticeValue; } set { this.noticeValue = value; } }

    string imgValue = string.Empty;
    [JsonProperty("img")]
    public string Img { get { return this.imgValue; } set { this.imgValue = value; } }

    int imgHValue;
    public int img_h { get { return this.imgHValue; } set { this.imgHValue = value; } }
}

/// <summary>
/// APIリクエスト関数群
/// </summary>
public static UniTask<WC.ApiResult<SystemNoticeResponse>> PostSystemNotice(int no, int language, bool silent = false) {
    var request = new SystemNoticeDetailRequest(no, language);
    return WC.PostFormAsync<SystemNoticeDetailRequest, SystemNoticeResponse>(request, silent, "PostAsync");
}

}
}
}
