/*
 * Defines the request and response types for two account form posts on ApiClient, a sign-up state
 * poll and a forgotten-password poll, plus a session response model. Both request classes override
 * ApiName, DomainType, PathType and CertType, and add "iam" and "c_key" fields, captured in their
 * constructors, to the base form. PostFormAsync sends each request and returns an ApiResult typed
 * to a response class derived from ApiResponse2. OAuthResponse binds the JSON "url" key to Url2,
 * and SessionResponse holds error, user id and id token strings behind many interchangeable
 * accessors.
 */
using System;
using Cysharp.Threading.Tasks;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Networking;

public static partial class ApiClient
{
    public static partial class Account2
    {
        public static partial class Resources2
        {
            public partial class OAuthResponse : ApiResponse2
            {
                /// <summary>
                /// Backing field for Type; Newtonsoft binds the public property, not this private
                /// field.
                /// </summary>
                private string placeholderValue;
                private string stateAuxValue;
                private string auxValue;
                private string pendingLabel;
                private string detailValue;

                /// <summary>
                /// With no JsonProperty attribute, Newtonsoft matches this property to a JSON key
                /// by name, ignoring case, so a "type" key fills it.
                /// </summary>
                public string Type
                {
                    get
                    {
                        return placeholderValue;
                    }
                    set
                    {
                        placeholderValue = value;
                    }
                }
                /// <summary>
                /// Bound by name like Type, so a "subdivision" key in the reply fills
                /// stateAuxValue.
                /// </summary>
                public string subdivision
                {
                    get
                    {
                        return stateAuxValue;
                    }
                    set
                    {
                        stateAuxValue = value;
                    }
                }
                /// <summary>
                /// Reads the same field as Url2, so it returns whatever the "url" key held after
                /// deserialization, or null if the key was absent.
                /// </summary>
                public string ReadUrl()
                {
                    return auxValue;
                }
                public void WriteLabel(string value)
                {
                    pendingLabel = value;
                }
                /// <summary>
                /// The attribute is what lets the JSON key "url" bind here, because the property
                /// name Url2 would not match that key under name-based binding.
                /// </summary>
                [JsonProperty("url")]
                public string Url2
                {
                    get
                    {
                        return auxValue;
                    }
                    set
                    {
                        auxValue = value;
                    }
                }
                public void WriteDetail(string value)
                {
                    detailValue = value;
                }
            }
            /// <summary>
            /// Polls the sign-up page's state ("signupState") for a client key, the same form the
            /// forgotten-password poll posts, on the sign-up path.
            /// </summary>
            public static UniTask<ApiResult<OAuthResponse>> RequestSignUp(string iam, string clientKey, bool showLoading = false)
            {
                // The reply is deserialized as OAuthResponse, so callers read the returned address
                // through Url2 or ReadUrl.
                return PostFormAsync<SignUpStateRequest, OAuthResponse>(new SignUpStateRequest(iam, clientKey), showLoading, "PostAsync");
            }

            /// <summary>
            /// Carries the routing and certificate settings the client reads from ApiRequest
            /// overrides, plus the two values the form needs.
            /// </summary>
            private class SignUpStateRequest : ApiRequest
            {
                private readonly string _iam;
                private readonly string _clientKey;

                public SignUpStateRequest(string iam, string clientKey)
                {
                    _iam = iam;
                    _clientKey = clientKey;
                }

                public override string ApiName => "SignUpState";

                public override ApiDomain DomainType => ApiDomain.ExternalWebUrl;

                /// <summary>
                /// Apart from ApiName, this path kind is the only routing setting that differs from
                /// ForgotPasswordRequest; the domain and certificate kinds match.
                /// </summary>
                public override PathKind PathType => PathKind.SignUp;

                public override CertKind CertType => CertKind.PassWithPublicKey;

                public override WWWForm CreateForm()
                {
                    // Starting from the base form keeps any fields ApiRequest adds, and the two
                    // fields below are appended after them.
                    var form = base.CreateForm();
                    form.AddField("iam", _iam);
                    form.AddField("c_key", _clientKey);
                    return form;
                }
            }
        }

        public static class PasswordApi
        {
            /// <summary>
            /// Adds no members, so callers see only what ApiResponse2 carries.
            /// </summary>
            public class ForgotPasswordResponse : ApiResponse2
            {
            }

            public static UniTask<ApiResult<ForgotPasswordResponse>> ForgotPasswordAsync(string iam,
                string clientKey, bool showLoading = false)
            {
                // The third argument "PostAsync" is passed through to PostFormAsync, which
                // chooses how the form is sent; the form fields come from
                // ForgotPasswordRequest.CreateForm.
                return PostFormAsync<ForgotPasswordRequest, ForgotPasswordResponse>(new ForgotPasswordRequest(iam, clientKey),
                    showLoading, "PostAsync");
            }

            /// <summary>
            /// Every GetIam method and UserAccount return the same constructor value, so they are
            /// interchangeable when reading the account.
            /// </summary>
            class ForgotPasswordRequest : ApiRequest
            {
                private readonly string iamValue;
                private readonly string clientKeyValue;
                /// <summary>
                /// This path kind is what sets the call apart from the sign-up poll, which posts
                /// the same two fields.
                /// </summary>
                public override PathKind PathType
                {
                    get
                    {
                        return PathKind.PollingExternalForgotPassword;
                    }
                }

                public string GetIamForm()
                {
                    return iamValue;
                }

                public string UserAccount
                {
                    get
                    {
                        return this.iamValue;
                    }
                }
                /// <summary>
                /// The name string here is "ForgetPassword", not "ForgotPassword", and is handed to
                /// the client exactly as written.
                /// </summary>
                public override string ApiName
                {
                    get { return "ForgetPassword"; }
                }
                public string c_key
                {
                    get { return this.clientKeyValue; }
                }

                public string GetIamQuery()
                {
                    return iamValue;
                }

                public string GetIamPath()
                {
                    return iamValue;
                }

                /// <summary>
                /// Both values are stored as given, without checks, and reach the form unchanged.
                /// </summary>
                public ForgotPasswordRequest(string iam, string clientKey)
                {
                    iamValue = iam;
                    clientKeyValue = clientKey;
                }

                public override WWWForm CreateForm()
                {
                    // Same field order as the sign-up request: base fields, then "iam", then
                    // "c_key".
                    var form = base.CreateForm();
                    // UserAccount and c_key return iamValue and clientKeyValue, so the form holds
                    // exactly the constructor arguments.
                    form.AddField("iam", this.UserAccount);
                    form.AddField("c_key", this.c_key);
                    return form;
                }

                public string GetIamBody()
                {
                    return iamValue;
                }

                public override CertKind CertType
                {
                    get
                    {
                        return CertKind.PassWithPublicKey;
                    }
                }

                public override ApiDomain DomainType
                {
                    get { return ApiDomain.ExternalWebUrl; }
                }

                public string GetIamHeader()
                {
                    return iamValue;
                }

                public string GetIamToken()
                {
                    return iamValue;
                }

                public string GetClientKey()
                {
                    return clientKeyValue;
                }
            }
        }
    }
    /// <summary>
    /// Not nested under Account2, so it is reached as ApiClient.SessionResponse.
    /// </summary>
    public class SessionResponse : ApiResponse2
    {
        /// <summary>
        /// Err, userid and idToken are the public properties Newtonsoft binds by name; the methods
        /// below only read or set the same three fields.
        /// </summary>
        public string Err
        {
            get => errorMessage;
            set => errorMessage = value;
        }

        /// <summary>
        /// Starting at an empty string means a reply with no matching key leaves "" here rather
        /// than null.
        /// </summary>
        private string errorMessage = string.Empty;

        public string userid
        {
            get => userIdentifier;
            set => userIdentifier = value;
        }

        private string userIdentifier = string.Empty;

        public string idToken
        {
            get => idTokenValue;
            set => idTokenValue = value;
        }

        private string idTokenValue = string.Empty;

        /// <summary>
        /// Read, Fetch, Load and Obtain methods all return the fields behind the properties, so any
        /// of them gives the same value as the property.
        /// </summary>
        public string ReadUserId()
        {
            return userIdentifier;
        }

        /// <summary>
        /// WriteUserId, StoreUserId, PutUserId, SaveUserId and ApplyUserId all overwrite
        /// userIdentifier; the last call made wins.
        /// </summary>
        public void WriteUserId(string value)
        {
            userIdentifier = value;
        }

        public string ReadError()
        {
            return errorMessage;
        }

        public string ReadIdToken()
        {
            return idTokenValue;
        }

        public void StoreUserId(string value)
        {
            userIdentifier = value;
        }

        public string FetchUserId()
        {
            return userIdentifier;
        }

        public string FetchIdToken()
        {
            return idTokenValue;
        }

        public string FetchError()
        {
            return errorMessage;
        }

        public string LoadUserId()
        {
            return userIdentifier;
        }

        public string LoadError()
        {
            return errorMessage;
        }

        public string LoadIdToken()
        {
            return idTokenValue;
        }

        /// <summary>
        /// StoreError and ApplyError both overwrite errorMessage, so Err and every error reader
        /// then return the new value.
        /// </summary>
        public void StoreError(string value)
        {
            errorMessage = value;
        }

        public string ObtainError()
        {
            return errorMessage;
        }

        public string ObtainIdToken()
        {
            return idTokenValue;
        }

        public void PutUserId(string value)
        {
            userIdentifier = value;
        }

        public void SaveUserId(string value)
        {
            userIdentifier = value;
        }

        public void ApplyUserId(string value)
        {
            userIdentifier = value;
        }

        public void ApplyError(string value)
        {
            errorMessage = value;
        }
    }
}
