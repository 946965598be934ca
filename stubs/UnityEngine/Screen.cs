// Stand-in for Unity (UnityEngine): Screen of a windowed player; the size is what the code sets.
using System;

namespace UnityEngine
{
    public enum ScreenOrientation
    {
        Unknown = 0,
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        LandscapeRight = 4,
        AutoRotation = 5,
        Landscape = 3
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
    }

    public static class Screen
    {
        private static int s_Width = Argument("-screen-width", 1280);
        private static int s_Height = Argument("-screen-height", 720);

        // The player's command line sets the window size, as Unity's player reads it.
        private static int Argument(string name, int defaultValue)
        {
            string[] args = Environment.GetCommandLineArgs();
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == name && int.TryParse(args[i + 1], out int v) && v > 0)
                {
                    return v;
                }
            }
            return defaultValue;
        }

        public static int width => s_Width;
        public static int height => s_Height;
        public static bool fullScreen { get; set; }
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static Rect safeArea => new Rect(0f, 0f, s_Width, s_Height);
        /// <summary>
        /// This gives the window size and a fixed 60 Hz, while Unity's windowed player gives the
        /// desktop's resolution and the monitor's rate.
        /// </summary>
        public static Resolution currentResolution => new Resolution { width = s_Width, height = s_Height, refreshRate = 60 };

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            s_Width = Math.Max(1, width);
            s_Height = Math.Max(1, height);
            fullScreen = fullscreen;
        }

        /// <summary>
        /// The preferred refresh rate is ignored here, unlike Unity, which passes it on to the
        /// display.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate) => SetResolution(width, height, fullscreen);
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }
}
