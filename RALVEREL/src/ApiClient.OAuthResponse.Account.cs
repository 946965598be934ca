public static partial class ApiClient
{
    public static partial class Account2
    {
        public static partial class Resources2
        {
            public partial class OAuthResponse
            {
                /// <summary>
                /// Filled from the sign-up state answer; the polling state logs in with them once
                /// the sign-up is done.
                /// </summary>
                public string email;
                public string accessToken;
            }
        }
    }
}
