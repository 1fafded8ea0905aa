// Stand-in for the Unity engine: AudioSource, AudioClip (samples kept in memory) and Microphone; no sound.
using System;

namespace UnityEngine
{
    /// <summary>Sample data; nothing is played.</summary>
    public sealed class AudioClip : Object
    {
        float[] m_Data = new float[0];

        public int samples { get; private set; }
        public int channels { get; private set; } = 1;
        public int frequency { get; private set; } = 44100;
        public float length { get { return frequency > 0 ? (float)samples / frequency : 0f; } }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { m_Name = name, samples = lengthSamples, channels = channels, frequency = frequency, m_Data = new float[Math.Max(0, lengthSamples * channels)] };
        }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool _3D, bool stream) { return Create(name, lengthSamples, channels, frequency, stream); }

        public bool GetData(float[] data, int offsetSamples)
        {
            for (int i = 0; i < data.Length; i++)
                data[i] = m_Data.Length == 0 ? 0f : m_Data[(offsetSamples * channels + i) % m_Data.Length];
            return true;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            for (int i = 0; i < data.Length && m_Data.Length > 0; i++) m_Data[(offsetSamples * channels + i) % m_Data.Length] = data[i];
            return true;
        }
    }

    /// <summary>An audio source: clip and settings kept; "playing" lasts the clip length of game time unless looping, and a pause keeps its place for UnPause.</summary>
    public sealed class AudioSource : Behaviour
    {
        float m_Start = float.NaN;
        float m_Paused = float.NaN;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool mute { get; set; }

        public bool isPlaying { get { return !float.IsNaN(m_Start) && (loop || clip == null || Time.time - m_Start < clip.length); } }

        public void Play() { m_Start = Time.time; m_Paused = float.NaN; }
        /// <summary>
        /// The body is empty in this stub, so the clip is ignored and isPlaying stays as it was;
        /// Unity plays the clip once through this source.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { }
        public void Stop() { m_Start = float.NaN; m_Paused = float.NaN; }
        public void Pause() { if (isPlaying) m_Paused = Time.time - m_Start; m_Start = float.NaN; }
        public void UnPause() { if (!float.IsNaN(m_Paused)) m_Start = Time.time - m_Paused; m_Paused = float.NaN; }
        /// <summary>
        /// This stub always fills the buffer with zeros; Unity copies in the samples the source is
        /// currently outputting.
        /// </summary>
        public void GetOutputData(float[] samples, int channel) { Array.Clear(samples, 0, samples.Length); }
    }

    /// <summary>One silent default microphone: recording fills a clip with silence while the position advances with game time.</summary>
    public sealed class Microphone
    {
        static AudioClip s_Clip;
        static float s_Start;
        static bool s_Loop;

        /// <summary>
        /// This stub always reports exactly one fixed device name; Unity lists the recording
        /// devices actually present.
        /// </summary>
        public static string[] devices { get { return new[] { "Default Microphone" }; } }

        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            s_Clip = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
            s_Start = Time.time;
            s_Loop = loop;
            return s_Clip;
        }

        public static void End(string deviceName) { s_Clip = null; }

        public static bool IsRecording(string deviceName) { return s_Clip != null && (s_Loop || Time.time - s_Start < s_Clip.length); }

        public static int GetPosition(string deviceName)
        {
            if (s_Clip == null || s_Clip.samples == 0) return 0;
            int p = (int)((Time.time - s_Start) * s_Clip.frequency);
            return s_Loop ? p % s_Clip.samples : Math.Min(p, s_Clip.samples);
        }
    }
}
