// Stand-in for Unity (UnityEngine): input devices with nothing pressed, no touches and no location.
using System;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum LocationServiceStatus
    {
        Stopped,
        Initializing,
        Running,
        Failed
    }

    public struct LocationInfo
    {
        public float latitude { get; internal set; }
        public float longitude { get; internal set; }
    }

    // A desktop player has no location device: the service is never enabled by the user and fails when started.
    public class LocationService
    {
        public bool isEnabledByUser => false;
        public LocationServiceStatus status { get; private set; } = LocationServiceStatus.Stopped;
        public LocationInfo lastData => default(LocationInfo);

        public void Start() => Start(10f, 10f);
        public void Start(float desiredAccuracyInMeters) => Start(desiredAccuracyInMeters, 10f);

        public void Start(float desiredAccuracyInMeters, float updateDistanceInMeters)
        {
            status = LocationServiceStatus.Failed;
        }

        public void Stop()
        {
            status = LocationServiceStatus.Stopped;
        }
    }

    public static class Input
    {
        public static LocationService location { get; } = new LocationService();
        public static Vector3 mousePosition => Vector3.zero;
        public static Vector2 mouseScrollDelta => Vector2.zero;
        public static Touch[] touches => new Touch[0];
        public static bool multiTouchEnabled { get; set; } = true;

        public static bool GetKeyDown(KeyCode key) => false;
        public static bool GetKeyDown(string name) => false;
        public static bool GetMouseButton(int button) => false;
        public static bool GetMouseButtonDown(int button) => false;
        public static bool GetMouseButtonUp(int button) => false;
        public static float GetAxis(string axisName) => 0f;
    }

    public enum CursorMode
    {
        Auto,
        ForceSoftware
    }

    public static class Cursor
    {
        internal static Texture2D current;

        /// <summary>
        /// hotspot and cursorMode are ignored and nothing on screen changes: the texture is only
        /// kept in current. Unity swaps the cursor that is displayed.
        /// </summary>
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
        {
            current = texture;
        }
    }

    public class Display
    {
        public static Display main { get; } = new Display();
        public static Display[] displays { get; } = { main };

        public int renderingWidth => Screen.width;
        public int renderingHeight => Screen.height;
        public int systemWidth => Screen.width;
        public int systemHeight => Screen.height;

        // Mouse position relative to the display it is on: x, y and the display index.
        public static Vector3 RelativeMouseAt(Vector3 inputMouseCoordinates) => new Vector3(inputMouseCoordinates.x, inputMouseCoordinates.y, 0f);
    }

    // A desktop player shows no on-screen keyboard.
    public sealed class TouchScreenKeyboard
    {
        public static Rect area => new Rect(0f, 0f, 0f, 0f);
    }
}
