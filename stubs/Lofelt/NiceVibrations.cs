// Stand-in for Lofelt Nice Vibrations (Lofelt.NiceVibrations): a desktop has no haptics, so patterns play nothing.
namespace Lofelt.NiceVibrations
{
    public static class HapticController
    {
        public static bool hapticsEnabled = true;
    }

    public static class HapticPatterns
    {
        public static void PlayConstant(float amplitude, float frequency, float duration)
        {
        }
    }
}
