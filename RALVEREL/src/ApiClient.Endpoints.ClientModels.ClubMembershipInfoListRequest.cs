/*
 * Defines the ClubMembershipInfoList request and its sender. PostClubMembershipInfoList builds the
 * request from a platform number and posts it through WC.PostFormAsync. CreateForm adds p (always
 * 7), platform and app_version to the base form. The request uses certificate kind
 * PassWithPublicKey on the ApiV2 domain.
 */
using UnityEngine;
using tortenia;
using Cysharp.Threading.Tasks;
using WC=ApiClient;

public static partial class ApiClient{
public static partial class Endpoints {
public static partial class ClientModels {

private partial class ClubMembershipInfoListRequest : WC.ApiRequest {
    public override WWWForm CreateForm() {
        var form = base.CreateForm();
        form.AddField("p", this.RequestKind);
        form.AddField("platform", this.platform);
        form.AddField("app_version", this.app_version);
        return form;
    }

    public override WC.CertKind      CertType   { get{ return WC.CertKind.PassWithPublicKey;} }
    public override WC.ApiDomain          DomainType   { get{ return WC.ApiDomain.ApiV2; } }
	public override string              ApiName { get{ return "ClubMembershipInfoList"; } }


    /// <summary>
    /// This value is sent as p; 7 is this call's request kind, compared with 1 for ClientInfo and 5
    /// for SystemNoticeDetail.
    /// </summary>
    public int RequestKind { get { return 7; } }

	public string app_version { get { return this.appVersion; } set { this.appVersion = value; } }
}

/// <summary>
/// APIリクエスト関数群
/// </summary>
public static UniTask<WC.ApiResult<ClubMembershipInfoListResponse>> PostClubMembershipInfoList(int platform, bool silent = false) {
    var request = new ClubMembershipInfoListRequest(platform);
    return WC.PostFormAsync<ClubMembershipInfoListRequest, ClubMembershipInfoListResponse>(request, silent, "PostAsync");
}

}
}
}
