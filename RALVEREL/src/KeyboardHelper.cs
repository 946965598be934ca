/*
 * Reports the on-screen keyboard height in pixels, and as a 0–1 fraction of the display height.
 */
using UnityEngine;

public static class KeyboardHelper
{
    public static int GetKeyboardHeight( bool ignoreKeyboardArea)
    {
        int kbh = Mathf.RoundToInt(TouchScreenKeyboard.area.height);
        // A keyboard area at least as tall as the display counts as 0.
        return (kbh < Display.main.systemHeight ? kbh : 0);
    }
    public static float GetKeyboardHeightRatio(bool ignoreKeyboardArea)
    {
        // Example: 800 of 2400 pixels gives about 0.333.
        return Mathf.Clamp01((float)GetKeyboardHeight(ignoreKeyboardArea) / Display.main.systemHeight);
    }
}
