/*
 * Serializable container holding an array of splash item settings.
 */
using System;

namespace RALVEREL.Splash
{
    [Serializable]
    public class SplashSettingGroup
    {
        [UnityEngine.SerializeField]
        public SplashItemSetting[] ItemSettings;
    }
}
