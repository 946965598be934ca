/*
 * Applies a theme color to the outline of the MPImage on the same GameObject, looked up again on
 * every call.
 */
using MPUIKIT;
using UnityEngine;

namespace AlraNo.Script.Core.UI.ColorTheme
{
    public class ColorThemeChangeMpOutLine : ColorThemeChange
    {
        protected override void SetGraphicColor(Color color)
        {
            MPImage image = GetComponent<MPImage>();
            // Unity's implicit bool check makes a missing or destroyed MPImage skip the update
            // silently.
            if (image)
            {
                image.OutlineColor = color;
            }
        }
    }
}
