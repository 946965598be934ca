/*
 * Builds form-encoded requests for two logging calls, SendLog and SubscriptionHistory. Each
 * request class fixes its certificate kind, domain, path and API name through overrides. Its
 * constructor sets each argument once into properties that callers outside the class cannot write.
 * CreateForm then copies those properties onto the WWWForm that base.CreateForm returns.
 * PostSubscriptionHistory is the entry point for the second call: it builds the request, hands it
 * to WC.PostFormAsync and returns the pending UniTask carrying a SubscriptionHistoryResponse.
 * Neither response type adds members to ApiResponse2.
 */
using tortenia;
using UnityEngine;
using WC=ApiClient;

using Cysharp.Threading.Tasks;

/*
 POST ログ送信
 */

//  api=SendLog
//  uno	    *	文字列型
//  json	*	文字列型
//  logtype	*	数値型
//  app_version	*	文字列型	アプリケーションバージョン
public static partial class ApiClient{

public static partial class BillingApi{

public static partial class LogApi{
/// <summary>
/// サーバーAPI SendLog用Request
/// </summary>
private class LoginRequest : WC.ApiRequest {

    /// <summary>
    /// Both requests in this file use the same certificate kind, domain and path, so ApiName is the
    /// only one of these four overrides that differs between them.
    /// </summary>
    public override WC.CertKind      CertType   { get{ return WC.CertKind.PassWithPublicKey;} }
    public override WC.ApiDomain          DomainType   { get{ return WC.ApiDomain.Api; } }
    public override WC.PathKind            PathType    { get{ return WC.PathKind.ClientLog;} }
	public override string              ApiName { get{ return "SendLog"; } }

    string unoValue;
    public string            UserNo { get{return unoValue;} private set{ unoValue = value; } }
    
    string jsonValue;
    public string           Json { get{return jsonValue;} private set{ jsonValue = value; } }
    
    int logTypeValue;
    public int         logtype { get{return logTypeValue;} private set{ logTypeValue = value; } }

    /// <summary>
    /// Field initializers run before the constructor body, so every instance starts with the
    /// running build's Application.version. This public setter is the only way to send a different
    /// value, and it is the only property here whose setter callers can use.
    /// </summary>
    string appVersionValue = UnityEngine.Application.version;
    public string app_version { get{return appVersionValue;} set{ appVersionValue = value; } }
    
    /// <summary>
    /// Arguments are stored exactly as given, null included, and nothing checks them before
    /// CreateForm posts them.
    /// </summary>
    public LoginRequest(string userNo, string json, int logType) {
        this.UserNo = userNo;
        this.Json = json;
        this.logtype = logType;
    }  
    
    public override WWWForm CreateForm() {
        var form = base.CreateForm();
        form.AddField("uno", this.UserNo);
        form.AddField("json", this.Json);
        // This uses the int overload of AddField, so a logType of 3 is posted as the text "3".
        form.AddField("logtype", this.logtype);
        form.AddField("app_version", this.app_version);
        return form;
    }
}

/// <summary>
/// API SendLog用Response
/// </summary>
public class LoginResponse : WC.ApiResponse2 {
}

}




public static class SubscriptionApi{
/// <summary>
/// サーバーAPI SubscriptionHistory用Request
/// </summary>
private class SubscriptionHistoryRequest : WC.ApiRequest {

    public override WC.CertKind      CertType   { get{ return WC.CertKind.PassWithPublicKey; } }
    public override WC.ApiDomain          DomainType   { get{ return WC.ApiDomain.Api; } }
    public override WC.PathKind            PathType    { get{ return WC.PathKind.ClientLog;} }
    public override string              ApiName { get{ return "SubscriptionHistory"; } }

    // NOTE: api=SubscriptionHistory
    //
    //  p       *   2
    //  logtype
    //  guid
    //  uno
    //  productid
    //  orderid
    //  token
    //  token_before
    //  log
    //  platform
    //  expdt_str
    //  key
    //  err_str
    //  seq

    public int RequestKind => 2;
    /// <summary>
    /// Here logtype is a string, unlike the int in LoginRequest, and CreateForm sends it only
    /// through AddNonEmptyField.
    /// </summary>
    public string logtype { get; private set; }
    public string guid { get; private set; }
    public string UserNo { get; private set; }
    public string productid { get; private set; }
    public string orderid { get; private set; }
    public string token { get; private set; }
    public string token_before { get; private set; }
    public string log { get; private set; }
    public string platform { get; private set; }
    string expdtValue;
    public string expdt_str { get{ return expdtValue; } private set{ expdtValue = value; } }
    string keyValue;
    public string Key { get{ return keyValue; } private set{ keyValue = value; } }
    public string err_str {get; private set;}
    public int Sequence { get; private set; }
    /// <summary>
    /// The auto-property initializer sets this to Application.version when the instance is created.
    /// As in LoginRequest, it is the only property with a public setter.
    /// </summary>
    public string app_version { get; set; } = UnityEngine.Application.version;

    /// <summary>
    /// The parameters run platform first, then the logging fields in the order they are stored.
    /// PostSubscriptionHistory passes its arguments in this same order, so reordering one signature
    /// without the other silently shifts values between string fields.
    /// </summary>
    public SubscriptionHistoryRequest(string platform,string logType,string guid,string userNo,string productId,string orderId,string token,string tokenBefore,string log,string expdtStr,string key,string errStr,int seq) {
        this.platform = platform;
        this.logtype = logType;
        this.guid = guid;
        this.UserNo = userNo;
        this.productid = productId;
        this.orderid = orderId;
        this.token = token;
        this.token_before = tokenBefore;
        this.log = log;
        this.expdt_str = expdtStr;
        this.Key = key;
        this.err_str = errStr;
        this.Sequence = seq;
    }  
    
    /// <summary>
    /// Only platform, uno, seq, app_version and p are always added directly; the other fields go
    /// through FormHelper.AddNonEmptyField, which may treat null or empty values differently from
    /// AddField.
    /// </summary>
    public override WWWForm CreateForm() {
        var form = base.CreateForm();
        form.AddField("p", this.RequestKind);
		FormHelper.AddNonEmptyField(form, "logtype", this.logtype);
        form.AddField("platform", this.platform);
		FormHelper.AddNonEmptyField(form, "guid", this.guid);
        form.AddField("uno", this.UserNo);
		FormHelper.AddNonEmptyField(form, "productid", this.productid);
		FormHelper.AddNonEmptyField(form, "orderid", this.orderid);
		FormHelper.AddNonEmptyField(form, "token", this.token);
		FormHelper.AddNonEmptyField(form, "token_before", this.token_before);
		FormHelper.AddNonEmptyField(form, "log", this.log);
		FormHelper.AddNonEmptyField(form, "expdt_str", this.expdt_str);
		FormHelper.AddNonEmptyField(form, "key", this.Key);
		FormHelper.AddNonEmptyField(form, "err_str", this.err_str);
        // seq is an int and goes through the int AddField overload, so it is always posted, with 0
        // sent as "0".
        form.AddField("seq", this.Sequence);
        form.AddField("app_version", this.app_version);
        return form;
    }
}

/// <summary>
/// API SubscriptionHistory用Response
/// </summary>
public class SubscriptionHistoryResponse : WC.ApiResponse2 {
}

/// <summary>
/// APIリクエスト関数群
/// </summary>
public static UniTask<WC.ApiResult<SubscriptionHistoryResponse>> PostSubscriptionHistory(string platform,string logType,string guid,string userNo,string productId,string orderId,string token,string tokenBefore,string log,string expdtStr,string key,string errStr,int seq,bool silent = false) {
    // SubscriptionHistoryRequest is private to SubscriptionApi, so outside callers can only build
    // and send it through this method.
    var request = new WC.BillingApi.SubscriptionApi.SubscriptionHistoryRequest(platform,logType,guid,userNo,productId,orderId,token,tokenBefore,log,expdtStr,key,errStr,seq);
    // Sent as a form post; silent is passed through to PostFormAsync unchanged.
    return WC.PostFormAsync<SubscriptionHistoryRequest, SubscriptionHistoryResponse>( request, silent, "PostAsync");
}

}
}
}
