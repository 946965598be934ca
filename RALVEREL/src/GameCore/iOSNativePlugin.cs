/*
 * A singleton component that exposes native-action and iOS entry points. Here every void method
 * has no body, QRCodeQuickAction returns no text, and GetNativePathSeparator always returns "/".
 */
using UnityEngine;

namespace RALVEREL
{
    public class iOSNativePlugin : FSMonoSingleton<iOSNativePlugin>
    {
        public void NativeActionWithText(string text)
        {
        }

        public void NativeActionOne()
        {
        }

        public void NativeActionTwo()
        {
        }

        public void NativeActionThree()
        {
        }

        public string QRCodeQuickAction()
        {
            return "";
        }

        public void qrcode_quick_action(string text)
        {
        }

        public void iOS_App_Settings()
        {
        }

        public string GetNativePathSeparator()
        {
            return "/";
        }

        public void NativeActionFour()
        {
        }

        public void NativeActionFive()
        {
        }
    }
}
