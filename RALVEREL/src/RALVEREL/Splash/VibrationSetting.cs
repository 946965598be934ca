/*
 * Serializable pair of float vibration values: strength and duration.
 */
using System;

namespace RALVEREL.Splash
{
    [Serializable]
    public class VibrationSetting
    {
        public float strength;
        public float duration;
    }
}
