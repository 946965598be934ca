/*
 * Maps a mouse position to a display-relative position, with the display index in z. It
 * compensates when the main display's rendering size differs from its system size, and otherwise
 * simply defers to Display.RelativeMouseAt. GetRelativeMousePositionForPointerEvent uses that
 * result to check that a pointer event lands on the display its press raycast hit, and to pick the
 * position to report.
 */
using UnityEngine;
using UnityEngine.EventSystems;

internal static class ScreenPointUtility
{
    public static Vector3 RelativeMouseAt(Vector2 inputMousePosition)
    {
        if (Display.main.renderingWidth != Display.main.systemWidth ||
            Display.main.renderingHeight != Display.main.systemHeight)
        {
            float aspect = Display.main.systemWidth / (float)Display.main.systemHeight;

            Vector2 sizeWithInvisibleArea = new Vector2(Display.main.renderingWidth, Display.main.renderingHeight);
            Vector2 offset = Vector2.zero;

            if (Screen.fullScreen)
            {
                float aspectWithInvisibleArea =
                    Screen.width /
                    (float)Screen.height;

                // In fullscreen, comparing aspects shows which axis of the rendered area is
                // padded. Example: system 1920x1080 (aspect 1.78), a 4:3 screen and rendering
                // 1333x1000 give 1080*1.33 = 1440 < 1920, so the width becomes 1000*1.78 = 1778
                // and offset.x is (1778 - 1333)/2, about 222.
                if (Display.main.systemHeight * aspectWithInvisibleArea < Display.main.systemWidth)
                {
                    sizeWithInvisibleArea.x = Display.main.renderingHeight * aspect;
                    offset.x = (sizeWithInvisibleArea.x - Display.main.renderingWidth) * 0.5f;
                }
                else
                {
                    sizeWithInvisibleArea.y = Display.main.renderingWidth / aspect;
                    offset.y = (sizeWithInvisibleArea.y - Display.main.renderingHeight) * 0.5f;
                }
            }

            var size = sizeWithInvisibleArea - offset;

            // Only positions outside the main rendered area are shifted or rescaled and passed on.
            // Inside it, or when that call reports z 0, the raw input is returned with z 0.
            if (inputMousePosition.y < -offset.y || inputMousePosition.y > size.y || inputMousePosition.x < -offset.x || inputMousePosition.x > size.x)
            {
                Vector2 mainPosition = inputMousePosition;

                if (!Screen.fullScreen)
                {
                    mainPosition.x -= (Display.main.renderingWidth - Display.main.systemWidth) * 0.5f;
                    mainPosition.y -= (Display.main.renderingHeight - Display.main.systemHeight) * 0.5f;
                }
                else
                {
                    mainPosition += offset;
                    mainPosition.x *= (Display.main.systemWidth / sizeWithInvisibleArea.x);
                    mainPosition.y *= (Display.main.systemHeight / sizeWithInvisibleArea.y);
                }

                var relPosition = Display.RelativeMouseAt(mainPosition);
                if (relPosition.z != 0)
                {
                    return relPosition;
                }
            }

            return new Vector3(inputMousePosition.x, inputMousePosition.y, 0.0f);
        }

        return Display.RelativeMouseAt(inputMousePosition);
    }

    public static bool GetRelativeMousePositionForPointerEvent(PointerEventData eventData, ref Vector2 screenMousePos)
    {
        var targetDisplay = eventData.pointerPressRaycast.displayIndex;
        var relMousePos = RelativeMouseAt(eventData.position);

        // The event is rejected when the display under the pointer is not the display that was
        // pressed. For display 0 the raw event position is kept.
        if ((int)relMousePos.z != targetDisplay)
        {
            return false;
        }

        screenMousePos = targetDisplay == 0 ? eventData.position : new Vector2(relMousePos.x, relMousePos.y);

        return true;
    }
}
