/*
 * Registers a custom URI scheme under the current user's registry classes, so Windows starts the
 * executable in the working directory with the URI as its argument. It then delivers a URI left in
 * that scheme's registry key to a callback. Initialize writes the registration, creates or reuses
 * one hidden component, stores the scheme and callback, and clears any stale pending value. When
 * the application regains focus, the component reads and deletes the pending value, passes it on
 * if it starts with the scheme, and then destroys itself. Registry failures are logged and
 * swallowed.
 */
using System;
using Microsoft.Win32;
using UnityEngine;

namespace RALVEREL.WebView
{
    /// <summary>
    /// This class supports deep linking for Windows platform // https://docs.unity3d.com/Manual/windows-protocol-activation.html
    /// </summary>
    public class WindowsDeepLinking : MonoBehaviour
    {
        /// <summary>
        /// Register the URI scheme
        /// </summary>
        /// <param name="uriScheme">Custom the URI scheme</param>
        static void Register(string uriScheme)
        {
            try
            {
                using (var key = Registry.CurrentUser.CreateSubKey($"SOFTWARE\\Classes\\{uriScheme}"))
                {
                    if (key == null) { throw new Exception("Unable to create registry key."); }
                    // The empty "URL Protocol" value is what marks this key as a URI scheme
                    // handler.
                    key.SetValue("URL Protocol", ""); // https://docs.microsoft.com/windows/win32/shell/app-registration#uri-associations

                    using (var commandKey = key.CreateSubKey(@"shell\open\command"))
                    {
                        if (commandKey == null) { throw new Exception("Unable to create registry sub key."); }
                        var appPath = System.IO.Path.Combine(Environment.CurrentDirectory, "AlraNoHub.exe");
                        // The quoted %1 receives the full URI, so paths or URIs containing spaces
                        // stay one argument each.
                        var command = $"\"{appPath}\" \"%1\"";
                        commandKey.SetValue("", command);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(nameof(WindowsDeepLinking), ex);
            }
        }

        void OnApplicationFocus(bool hasFocus)
        {
            if (!hasFocus) return;
            try
            {
                using (var key = Registry.CurrentUser.OpenSubKey($"SOFTWARE\\Classes\\{_uriScheme}", true))
                {
                    // HKEY_CURRENT_USER 에서 uriScheme 키의 uri 값 읽기
                    var data = key?.GetValue(RegistryValueName);
                    // A missing key or value means nothing is pending.
                    if (data == null) return;

                    // uri 값 지우기
                    key.DeleteValue(RegistryValueName);

                    // 실행 인자로 uri 콜백
                    var uri = (string)data;

                    // The value is already deleted at this point, so a URI with another prefix is
                    // dropped without a callback and the component stays alive.
                    if (!uri.StartsWith(_uriScheme))
                        return;

                    _callback?.Invoke(uri);

                    // Calls the static Destroy below, so only one URI is delivered per Initialize.
                    Destroy();
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(nameof(WindowsDeepLinking), ex);
            }
        }

        private static WindowsDeepLinking _instance;
        private string _uriScheme;
        private Action<string> _callback;
        private const string RegistryValueName = "uri";

        /// <summary>
        /// Initialize WindowsDeepLinking instance
        /// </summary>
        /// <param name="uriScheme">Custom scheme. ex) "myapp"</param>
        /// <param name="callback">Callback when application is opended by URI. param is uri with args.</param>
        public static void Initialize(string uriScheme, Action<string> callback = null)
        {
            Register(uriScheme);

            if (_instance == null)
            {
                _instance = new GameObject(nameof(WindowsDeepLinking)).AddComponent<WindowsDeepLinking>();
            }
            _instance._uriScheme = uriScheme;
            _instance._callback = callback;

            // Removes a value left from an earlier run so that the next focus gain does not report
            // it.
            _instance.ClearPendingUri();
        }

        void ClearPendingUri()
        {
            try
            {
                using (var key = Registry.CurrentUser.OpenSubKey($"SOFTWARE\\Classes\\{_uriScheme}", true))
                {
                    if (key?.GetValue(RegistryValueName) == null) return;
                    key.DeleteValue(RegistryValueName);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(nameof(WindowsDeepLinking), ex);
            }
        }

        /// <summary>
        /// Destroy WindowsDeepLinking instance
        /// </summary>
        public static void Destroy()
        {
            if (_instance == null || !UnityExtensions.IsValid(_instance))
                return;

            // Resolves to UnityEngine.Object.Destroy on the game object, not to this parameterless
            // method.
            Destroy(_instance.gameObject);
            _instance = null;
        }
    }
}
