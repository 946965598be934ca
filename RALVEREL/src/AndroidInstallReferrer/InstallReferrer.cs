/*
 * Offers a static GetReferrer that takes an InstallReferrerData callback; its body contains no
 * statements.
 */
using System;
using UnityEngine;

namespace AndroidInstallReferrer
{
    public static class InstallReferrer
    {
        public static void GetReferrer(Action<InstallReferrerData> callback)
        {
        }
    }
}
