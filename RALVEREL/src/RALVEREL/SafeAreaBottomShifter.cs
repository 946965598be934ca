/*
 * Shifts the attached RectTransform up by the safe area's bottom offset while it keeps the full
 * screen width and height. The shift is applied once in Awake and again from Update whenever the
 * safe area, screen size or orientation differs from the values cached by the last apply.
 */
using RALVEREL;
using UnityEngine;

namespace RALVEREL
{
    public class SafeAreaBottomShifter : MonoBehaviour
    {
        RectTransform Panel;

        Rect LastSafeArea = new Rect(0, 0, 0, 0);
        Vector2Int LastScreenSize = new Vector2Int(0, 0);
        ScreenOrientation LastOrientation = ScreenOrientation.AutoRotation;

        protected virtual void ApplyFullSafeArea()
        {

            LastScreenSize.x = Screen.width;
            LastScreenSize.y = Screen.height;
            LastOrientation = Screen.orientation;


            Rect safeArea = Screen.safeArea;
            // Cached before the edits below, so that Update compares against the unmodified
            // Screen.safeArea.
            LastSafeArea = safeArea;

            safeArea.x = 0;
            safeArea.width = Screen.width;
            safeArea.height = Screen.height;

            // Guards the divisions below against a zero screen size.
            if (Screen.width > 0 && Screen.height > 0)
            {
                // With a screen 2400 pixels high and a safeArea.y of 100, the anchors run from y
                // 0.0417 to 1.0417, so the panel moves up by the inset rather than shrinking.
                Vector2 anchorMin = safeArea.position;
                Vector2 anchorMax = safeArea.position + safeArea.size;
                anchorMin.x /= Screen.width;
                anchorMin.y /= Screen.height;
                anchorMax.x /= Screen.width;
                anchorMax.y /= Screen.height;


                Panel.anchorMin = anchorMin;
                Panel.anchorMax = anchorMax;

            }
        }

        void Awake()
        {
            Panel = GetComponent<RectTransform>();


            if (Panel == null)
            {
                Debug.LogError("Cannot apply safe area - no RectTransform found on " + gameObject.name);
                Destroy(gameObject);
            }

            ApplyFullSafeArea();
        }

        void Update()
        {
            if (Screen.safeArea != LastSafeArea
                || Screen.width != LastScreenSize.x
                || Screen.height != LastScreenSize.y
                || Screen.orientation != LastOrientation)
            {
                // Screen has been resized so we need to update the safe area.
                ApplyFullSafeArea();
            }
        }
    }
}
