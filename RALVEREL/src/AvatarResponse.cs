/*
 * Holds the reply to a custom avatar change: a result code, the avatar URL and type, and a numeric
 * avatar id.
 */
using Cysharp.Threading.Tasks;

public static partial class ApiClient
{
    public static partial class AccountApi
    {
        public static partial class AvatarChangeApi
        {
            /// <summary>
            /// 일반아바타변경 응답
            /// </summary>
            public class AvatarResponse : ApiResponse2
            {
                /// <summary>
                /// code starts as an empty string rather than null, while avatar_url and avatar_ty
                /// start null.
                /// </summary>
                public string code { get; set; } = string.Empty;
                public string avatar_url { get; set; }
                public string avatar_ty { get; set; }
                
                public int avatar_id
                {
                    get
                    {
                        return avatarIdValue;
                    }
                    set
                    {
                        avatarIdValue = value;
                    }
                }
                private int avatarIdValue;
            }
        }
    }
}
