// Stand-in for the Unity engine: Input (no device; a host sets keys, touches, mouse and axes through static state), Touch, KeyCode.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Delete = 127,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
        Mouse0 = 323, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6
    }

    public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }

    /// <summary>One finger on the screen.</summary>
    public struct Touch
    {
    }

    /// <summary>The gyroscope; a host may set attitude and rates (setters are not engine API).</summary>
    public sealed class Gyroscope
    {
        public bool enabled { get; set; }
        public Quaternion attitude { get; set; } = Quaternion.identity;
    }

    /// <summary>Input state. Host hooks (not engine API): heldKeys, downKeys, upKeys (down/up cleared after each Step; mouse button i is KeyCode.Mouse0 + i), axes, and the setters of touches, mousePosition, acceleration and deviceOrientation.</summary>
    public sealed class Input
    {
        public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
        public static readonly HashSet<KeyCode> downKeys = new HashSet<KeyCode>();
        public static readonly HashSet<KeyCode> upKeys = new HashSet<KeyCode>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Gyroscope gyro { get; private set; } = new Gyroscope();
        public static Touch[] touches { get; set; } = new Touch[0];
        public static Vector3 mousePosition { get; set; }
        public static Vector3 acceleration { get; set; }
        public static DeviceOrientation deviceOrientation { get; set; } = DeviceOrientation.Portrait;

        public static bool GetKey(KeyCode key) { return heldKeys.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return downKeys.Contains(key); }
        public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
        public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }

        internal static void EndFrame()
        {
            downKeys.Clear();
            upKeys.Clear();
        }

        internal static void ResetState()
        {
            heldKeys.Clear();
            EndFrame();
            axes.Clear();
            touches = new Touch[0];
            mousePosition = acceleration = Vector3.zero;
            deviceOrientation = DeviceOrientation.Portrait;
            gyro = new Gyroscope();
        }
    }
}
