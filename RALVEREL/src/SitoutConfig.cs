/*
 * Static session settings: a sit-out keep time clamped to at least 1 (default 60), a hand history
 * limit, and helpers that build the external login URL and recognise its result URL.
 */
using System;

public static class SitoutConfig
{
    public static int SitoutKeepTime
    {
        get => _sitoutKeepTime;
        set => _sitoutKeepTime = Math.Max(1, value);
    }
    public static int HandHistoryMaxCount = 50;
    static int _sitoutKeepTime = 60;

    public static class LoginUrls
    {
        public static string BuildLoginUrl()
        {
            return $"{ApiClient.Domains.ExternalWebUrl}/{LoginPaths.Login}";
        }

        public static bool IsLoginResultUrl(string url)
        {
            // The '?' must follow the result path directly, so '{base}/login_res?code=1' matches
            // but '{base}/login_res' alone does not.
            return url.StartsWith($"{ApiClient.Domains.ExternalWebUrl}/{LoginPaths.LoginResult}?");
        }

        public static class LoginPaths
        {
            public const string Login = "login";
            public const string LoginResult = "login_res";
        }
    }
}
