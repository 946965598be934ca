/*
 * Serializable data record holding a single integer id field.
 */
using System;

namespace RALVEREL.Splash
{
    [Serializable]
    public class SoundSetting
    {
        public int id;
    }
}
