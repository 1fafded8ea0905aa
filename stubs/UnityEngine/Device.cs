// Stand-in for the Unity engine: device bridges (web cam, Android JNI, on-screen keyboard) and Hash128.
using System;

namespace UnityEngine
{
    /// <summary>A camera device.</summary>
    public struct WebCamDevice
    {
        public string name { get; internal set; }
        public bool isFrontFacing { get; internal set; }
    }

    /// <summary>A web cam picture: one back camera; frames are blank pixels.</summary>
    public sealed class WebCamTexture : Texture
    {
        public WebCamTexture() : this(devices[0].name, 640, 480, 30) { }
        public WebCamTexture(string deviceName) : this(deviceName, 640, 480, 30) { }

        public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS)
        {
            this.deviceName = deviceName;
            this.requestedWidth = requestedWidth;
            this.requestedHeight = requestedHeight;
        }

        public static WebCamDevice[] devices { get { return new[] { new WebCamDevice { name = "Camera 0" } }; } }
        public string deviceName { get; set; }
        public int requestedWidth { get; set; }
        public int requestedHeight { get; set; }
        public bool isPlaying { get; private set; }
        public int videoRotationAngle { get { return 0; } }
        public bool videoVerticallyMirrored { get { return false; } }

        public void Play()
        {
            isPlaying = true;
            m_Width = requestedWidth;
            m_Height = requestedHeight;
        }

        public void Stop() { isPlaying = false; }
        public Color[] GetPixels() { return new Color[m_Width * m_Height]; }
    }

    /// <summary>A Java object over JNI; off Android every call returns the default value, and a static object field an object that does nothing.</summary>
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { }

        public void Call(string methodName, params object[] args) { }
        public T Call<T>(string methodName, params object[] args) { return default(T); }
        public void CallStatic(string methodName, params object[] args) { }
        public T CallStatic<T>(string methodName, params object[] args) { return default(T); }
        public T GetStatic<T>(string fieldName) { return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(fieldName) : default(T); }
        public void Dispose() { }
    }

    /// <summary>A Java class over JNI; off Android every call returns the default value.</summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }

    /// <summary>The on-screen keyboard. Host hooks (not engine API): the setters of active and done.</summary>
    public sealed class TouchScreenKeyboard
    {
        public static bool hideInput { get; set; }
        public string text { get; set; }
        public bool active { get; set; }
        public bool done { get; set; }

        public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType = TouchScreenKeyboardType.Default, bool autocorrection = true, bool multiline = false, bool secure = false, bool alert = false, string textPlaceholder = "")
        {
            return new TouchScreenKeyboard { text = text, active = true };
        }
    }

    /// <summary>A 128-bit hash, parsed from and printed as 32 hex digits.</summary>
    public struct Hash128
    {
        uint m_U32_0, m_U32_1, m_U32_2, m_U32_3;

        public Hash128(uint u32_0, uint u32_1, uint u32_2, uint u32_3) { m_U32_0 = u32_0; m_U32_1 = u32_1; m_U32_2 = u32_2; m_U32_3 = u32_3; }

        public static Hash128 Parse(string hashString)
        {
            string s = (hashString ?? "").PadRight(32, '0');
            uint Part(int i) { return Convert.ToUInt32(s.Substring(i * 8, 8), 16); }
            return new Hash128(Part(0), Part(1), Part(2), Part(3));
        }

        public override string ToString() { return m_U32_0.ToString("x8") + m_U32_1.ToString("x8") + m_U32_2.ToString("x8") + m_U32_3.ToString("x8"); }
        public override bool Equals(object obj) { return obj is Hash128 h && h.m_U32_0 == m_U32_0 && h.m_U32_1 == m_U32_1 && h.m_U32_2 == m_U32_2 && h.m_U32_3 == m_U32_3; }
        public override int GetHashCode() { return (int)(m_U32_0 ^ m_U32_1 ^ m_U32_2 ^ m_U32_3); }
    }
}
