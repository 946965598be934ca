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

    public enum TouchType
    {
        Direct,
        Indirect,
        Stylus
    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 rawPosition { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
        public float pressure { get; set; }
        public TouchType type { get; set; }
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
        public float altitude { get; internal set; }
        public float horizontalAccuracy { get; internal set; }
        public float verticalAccuracy { get; internal set; }
        public double timestamp { get; internal set; }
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

    public enum DeviceOrientation
    {
        Unknown,
        Portrait,
        PortraitUpsideDown,
        LandscapeLeft,
        LandscapeRight,
        FaceUp,
        FaceDown
    }

    public enum IMECompositionMode
    {
        Auto,
        On,
        Off
    }

    public static class Input
    {
        public static LocationService location { get; } = new LocationService();
        public static Vector3 mousePosition => Vector3.zero;
        public static Vector2 mouseScrollDelta => Vector2.zero;
        public static bool mousePresent => true;
        public static bool anyKey => false;
        public static bool anyKeyDown => false;
        public static string inputString => "";
        public static Touch[] touches => new Touch[0];
        public static int touchCount => 0;
        public static bool touchSupported => false;
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool simulateMouseWithTouches { get; set; } = true;
        public static Vector3 acceleration => Vector3.zero;
        public static DeviceOrientation deviceOrientation => DeviceOrientation.Unknown;
        public static IMECompositionMode imeCompositionMode { get; set; }
        public static string compositionString => "";
        public static Vector2 compositionCursorPos { get; set; }
        public static bool backButtonLeavesApp { get; set; }

        public static Touch GetTouch(int index) => throw new ArgumentException("Index out of bounds.");
        public static bool GetKey(KeyCode key) => false;
        public static bool GetKey(string name) => false;
        public static bool GetKeyDown(KeyCode key) => false;
        public static bool GetKeyDown(string name) => false;
        public static bool GetKeyUp(KeyCode key) => false;
        public static bool GetKeyUp(string name) => false;
        public static bool GetMouseButton(int button) => false;
        public static bool GetMouseButtonDown(int button) => false;
        public static bool GetMouseButtonUp(int button) => false;
        public static bool GetButton(string buttonName) => false;
        public static bool GetButtonDown(string buttonName) => false;
        public static bool GetButtonUp(string buttonName) => false;
        public static float GetAxis(string axisName) => 0f;
        public static float GetAxisRaw(string axisName) => 0f;

        public static void ResetInputAxes()
        {
        }
    }

    public enum CursorMode
    {
        Auto,
        ForceSoftware
    }

    public enum CursorLockMode
    {
        None,
        Locked,
        Confined
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        public static CursorLockMode lockState { get; set; }
        internal static Texture2D current;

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
        public int systemWidth => Screen.currentResolution.width;
        public int systemHeight => Screen.currentResolution.height;
        public bool active => true;

        public void Activate()
        {
        }

        public void SetRenderingResolution(int w, int h)
        {
            Screen.SetResolution(w, h, Screen.fullScreen);
        }

        // Mouse position relative to the display it is on: x, y and the display index.
        public static Vector3 RelativeMouseAt(Vector3 inputMouseCoordinates) => new Vector3(inputMouseCoordinates.x, inputMouseCoordinates.y, 0f);
    }

    public sealed class TouchScreenKeyboard
    {
        public enum Status
        {
            Visible,
            Done,
            Canceled,
            LostFocus
        }

        private TouchScreenKeyboard(string text)
        {
            this.text = text;
        }

        public static bool isSupported => false;
        public static bool visible => false;
        public static Rect area => new Rect(0f, 0f, 0f, 0f);
        public static bool hideInput { get; set; }
        public string text { get; set; }
        public bool active { get; set; }
        public Status status => Status.Done;

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType = TouchScreenKeyboardType.Default, bool autocorrection = true, bool multiline = false, bool secure = false, bool alert = false, string textPlaceholder = "", int characterLimit = 0)
        {
            return new TouchScreenKeyboard(text);
        }
    }

    public enum TouchScreenKeyboardType
    {
        Default,
        ASCIICapable,
        NumbersAndPunctuation,
        URL,
        NumberPad,
        PhonePad,
        NamePhonePad,
        EmailAddress,
        NintendoNetworkAccount,
        Social,
        Search,
        DecimalPad,
        OneTimeCode
    }
}
