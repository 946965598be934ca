/*
 * Wraps five account endpoints as typed async calls: resending MFA, reporting a successful login,
 * checking a nickname, listing citizenships and changing citizenship. Each public Async method
 * builds a private request object and hands it to ApiClient.PostFormAsync, which posts the
 * object's WWWForm and returns the matching ApiResponse2 subclass inside an ApiResult. Every
 * request overrides CreateForm, starting from base.CreateForm() and adding an integer "p" field
 * holding its RequestId before its own fields. All five requests share the same PathType,
 * DomainType and CertType overrides, and four of them send user_no with otp_login_session_key.
 */
using UnityEngine;
using Cysharp.Threading.Tasks;
public static partial class ApiClient
{
	public static partial class AccountApi
	{
		public static partial class MfaConfirmApi
		{
			/// <summary>
			/// Response shape for MFA confirmation, filled from the server reply. The code property
			/// starts as an empty string rather than null, so reading it is non-null even when no
			/// value is assigned.
			/// </summary>
			public class ConfirmMfaResponse : ApiResponse2
            {
                public string accessToken
                {
                    set;
                    get;
                }

				public int popup1 { set; get; }
				public int popup2 { set; get; }
				public string code { set; get; } = string.Empty;
            }
        }

        public static class ResendMfa
		{
			/// <summary>
			/// Defaults showLoading to true. Builds the request and returns the pending post
			/// directly without awaiting, so any failure surfaces through the returned task.
			/// </summary>
			public static UniTask<ApiResult<ResendMfaResponse>> ResendMfaAsync(string type, string accessToken, bool showLoading = true)
			{
				return ApiClient.PostFormAsync<ResendMfaRequest, ResendMfaResponse>(new ResendMfaRequest(type, accessToken), showLoading, "PostAsync");
			}

			private class ResendMfaRequest : ApiRequest
			{
				private readonly string typeValue;
				private readonly string tokenValue;

				/// <summary>
				/// Sent as the form field "p". Each request class here uses a distinct value (7,
				/// 30, 4, 22, 23), so copying a class for a new endpoint means changing this too.
				/// </summary>
				public int RequestId => 7;
				public string RequestType => typeValue;
				public string accessToken => tokenValue;

				public override string ApiName => "ResendMFA";

				public override PathKind PathType => PathKind.GGPass;

				public override ApiDomain DomainType => ApiDomain.Api;

                public override CertKind CertType => CertKind.None;

				public ResendMfaRequest(string type, string accessToken)
				{
                    typeValue = type;
                    tokenValue = accessToken;
                }

				/// <summary>
				/// The base form is created first so its shared fields are present, then the three
				/// request fields are appended. RequestId goes through the int overload of
				/// AddField, while the two string values are added as given.
				/// </summary>
				public override WWWForm CreateForm()
				{
                    WWWForm a = base.CreateForm();
                    a.AddField("p", RequestId);
                    a.AddField("type", RequestType);
                    a.AddField("accessToken", accessToken);

                    return a;
                }
			}

			public class ResendMfaResponse : ApiResponse2
			{
				public string Code { set; get; } = string.Empty;
			}
		}

        public static class LoginSuccess
		{
			/// <summary>
			/// Unlike the other calls in this file, showLoading defaults to false here.
			/// </summary>
			public static UniTask<ApiResult<LoginSuccessResponse>> LoginSuccessAsync(long userNo, string sessionKey, string clientLocation, string loginType, bool showLoading = false)
			{
				return ApiClient.PostFormAsync<LoginSuccessRequest, LoginSuccessResponse>(new LoginSuccessRequest(userNo, sessionKey, clientLocation, loginType), showLoading, "PostAsync");
			}

			private class LoginSuccessRequest : ApiRequest
			{
				private readonly long userNoValue;
				private readonly string sessionKeyValue;
				private readonly string locationValue;
				private readonly string loginTypeValue;

				public int RequestId => 30;

				public long user_no => userNoValue;
				public string otp_login_session_key => sessionKeyValue;
				public string client_location => locationValue;
				public string loginType => loginTypeValue;


				public override string ApiName => "LoginSuccess";

				public override PathKind PathType => PathKind.GGPass;

				public override ApiDomain DomainType => ApiDomain.Api;

				public override CertKind CertType => CertKind.None;

				public LoginSuccessRequest(long userNo, string sessionKey, string clientLocation, string loginType)
				{
					userNoValue = userNo;
					sessionKeyValue = sessionKey;
					locationValue = clientLocation;
					loginTypeValue = loginType;
				}

				public override UnityEngine.WWWForm CreateForm()
				{
					UnityEngine.WWWForm a = base.CreateForm();
					a.AddField("p", RequestId);
					// WWWForm.AddField has string and int overloads but none for long, so the user
					// number is converted to text; for example, 123456789012 becomes
					// "123456789012". Passing the long directly would not compile because it does
					// not convert implicitly to int.
					a.AddField("user_no", user_no.ToString());
					a.AddField("otp_login_session_key", otp_login_session_key);
					a.AddField("client_location", client_location);
					a.AddField("loginType", loginType);
                    
                    return a;
				}
			}

			public class LoginSuccessResponse : ApiResponse2
            {
                public string Code { set; get; } = string.Empty;
            }
        }
		/// <summary>
		/// Sends a candidate nickname together with the user number and session key, reusing the
		/// same form pattern as the citizenship calls.
		/// </summary>
		public static class CheckNickName2
		{
			public static UniTask<ApiResult<CheckNickNameResponse>> CheckNickNameAsync(string nickname, long userNo, string sessionKey, bool showLoading = true)
			{
				return ApiClient.PostFormAsync<CheckNickNameRequest, CheckNickNameResponse>(new CheckNickNameRequest(nickname, userNo, sessionKey), showLoading, "PostAsync");
			}

			private class CheckNickNameRequest : ApiRequest
			{
				private readonly string nicknameValue;
				private readonly long userNoValue;

				public int RequestId => 4;

				public string nickname => nicknameValue;
				public long user_no => userNoValue;
				/// <summary>
				/// Uses a get-only auto-property assigned in the constructor instead of a backing
				/// field. This behaves the same as the field-backed properties and stays immutable
				/// after construction.
				/// </summary>
				public string otp_login_session_key { get; }


				public override string ApiName => "CheckNickName";

				public override PathKind PathType => PathKind.GGPass;

				public override ApiDomain DomainType => ApiDomain.Api;

				public override CertKind CertType => CertKind.None;

				public CheckNickNameRequest(string nickname, long userNo, string sessionKey)
				{
					nicknameValue = nickname;
					userNoValue = userNo;
					otp_login_session_key = sessionKey;
				}
				public override UnityEngine.WWWForm CreateForm()
				{
					UnityEngine.WWWForm a = base.CreateForm();
					a.AddField("p", RequestId);
					a.AddField("nickname", nickname);
					a.AddField("user_no", user_no.ToString());
					a.AddField("otp_login_session_key", otp_login_session_key);


					return a;
				}
			}

			public class CheckNickNameResponse : ApiResponse2
			{
				public string Code { set; get; } = string.Empty;
			}
		}

		public static class CitizenshipList
		{
			public static UniTask<ApiResult<CitizenshipListResponse>> CitizenshipListAsync(long userNo, string sessionKey, bool showLoading = true)
			{
				return ApiClient.PostFormAsync<CitizenshipListRequest, CitizenshipListResponse>(new CitizenshipListRequest(userNo, sessionKey), showLoading, "PostAsync");
			}

			private class CitizenshipListRequest : ApiRequest
			{
				private readonly long userNoValue;
				private readonly string sessionKeyValue;

				public int RequestId => 22;

				public long user_no => userNoValue;
				public string otp_login_session_key => sessionKeyValue;


				public override string ApiName => "CitizenshipList";

				public override PathKind PathType => PathKind.GGPass;

				public override ApiDomain DomainType => ApiDomain.Api;

				public override CertKind CertType => CertKind.None;

				public CitizenshipListRequest(long userNo, string sessionKey)
				{
					userNoValue = userNo;
					sessionKeyValue = sessionKey;
				}
				public override UnityEngine.WWWForm CreateForm()
				{
					UnityEngine.WWWForm a = base.CreateForm();
					a.AddField("p", RequestId);
					a.AddField("user_no", user_no.ToString());
					a.AddField("otp_login_session_key", otp_login_session_key);
					return a;
				}
			}

			public class CitizenshipListResponse : ApiResponse2
			{
				/// <summary>
				/// Maps the JSON key "list" onto Entries. The default is null, so if a reply has no
				/// list, Entries stays null and callers must check before iterating.
				/// </summary>
				[Newtonsoft.Json.JsonProperty("list")]
				public AccountInfo[] Entries { set; get; } = null;
				public string Code { set; get; } = string.Empty;
			}
		}
		public static class ChangeCitizenship
		{
			/// <summary>
			/// The citizenship string is forwarded unchanged as the "citizenship" form field, with
			/// no client-side check of its value.
			/// </summary>
			public static UniTask<ApiResult<ChangeCitizenshipResponse>> ChangeCitizenshipAsync(long userNo, string sessionKey, string citizenship, bool showLoading = true)
			{
				return ApiClient.PostFormAsync<ChangeCitizenshipRequest, ChangeCitizenshipResponse>(new ChangeCitizenshipRequest(userNo, sessionKey, citizenship), showLoading, "PostAsync");
			}

			private class ChangeCitizenshipRequest : ApiRequest
			{
				private readonly string sessionKeyValue;
				private readonly string citizenshipValue;

				public int RequestId => 23;

				/// <summary>
				/// A get-only auto-property assigned once in the constructor, so the user number
				/// cannot change after the request is built.
				/// </summary>
				public long user_no { get; }
				public string otp_login_session_key => sessionKeyValue;

				public string citizenship => citizenshipValue;


				public override string ApiName => "ChangeCitizenship";

				public override PathKind PathType => PathKind.GGPass;

				public override ApiDomain DomainType => ApiDomain.Api;

				public override CertKind CertType => CertKind.None;

				public ChangeCitizenshipRequest(long userNo, string sessionKey, string citizenship)
				{
					user_no = userNo;
					sessionKeyValue = sessionKey;
					citizenshipValue = citizenship;
				}
				public override UnityEngine.WWWForm CreateForm()
				{
					UnityEngine.WWWForm a = base.CreateForm();
					// Fields are appended in the order p, user_no, otp_login_session_key,
					// citizenship, on top of whatever base.CreateForm() already added.
					a.AddField("p", RequestId);
					a.AddField("user_no", user_no.ToString());
					a.AddField("otp_login_session_key", otp_login_session_key);
					a.AddField("citizenship", citizenship);
					return a;
				}
			}

			public class ChangeCitizenshipResponse : ApiResponse2
			{
				/// <summary>
				/// Starts as an empty string so it is non-null even when nothing is assigned,
				/// matching the other responses in this file.
				/// </summary>
				public string Code { set; get; } = string.Empty;
			}
		}
	}
}
