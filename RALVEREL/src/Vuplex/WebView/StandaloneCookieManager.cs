using System.Threading.Tasks;

namespace Vuplex.WebView {

    /// <summary>
    /// Standalone cookie manager.
    /// </summary>
    public class StandaloneCookieManager : ICookieManager {

        /// <summary>
        /// Created on first Instance access, then reused.
        /// </summary>
        static StandaloneCookieManager _instance;

        /// <summary>
        /// Deletes cookies for the specified URL.
        /// </summary>
        /// <returns>The cookies.</returns>
        /// <param name="url">URL.</param>
        /// <param name="cookieName">Optionally specifies the name of the specific cookie to delete. If null, then
        /// then all cookies from the URL are deleted.</param>
        public Task<bool> DeleteCookies(string url, string cookieName = null) {

            // Every operation forwards to StandaloneWebView's static methods, so this object holds
            // no cookie state of its own.
            return StandaloneWebView.DeleteCookies(url, cookieName);
        }

        /// <summary>
        /// Gets the cookies for the specified URL.
        /// </summary>
        /// <returns>The cookies.</returns>
        /// <param name="url">URL.</param>
        /// <param name="cookieName">Optionally specifies the name of the specific cookie to retrieve. If null, then
        /// all cookies from the URL are retrieved.</param>
        public Task<Cookie[]> GetCookies(string url, string cookieName = null) {

            return StandaloneWebView.GetCookies(url, cookieName);
        }

        /// <summary>
        /// Singleton instance.
        /// </summary>
        /// <value>The instance.</value>
        public static StandaloneCookieManager Instance {
            get {
                if (_instance == null) {
                    _instance = new StandaloneCookieManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Sets the specified cookie.
        /// </summary>
        /// <returns>A promise that resolves to a value indicating whether the cookie was set successfully.</returns>
        /// <param name="url">URL.</param>
        public Task<bool> SetCookie(Cookie cookie) {

            return StandaloneWebView.SetCookie(cookie);
        }
    }
}
