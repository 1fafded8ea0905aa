// Stand-in for the Umeng analytics SDK: events are accepted and dropped; nothing is sent.
using System.Collections.Generic;

namespace Umeng
{
    /// <summary>Counts events (dropped here).</summary>
    public class Analytics
    {
        public static void Event(string eventId) { }

        public static void Event(string eventId, string label) { }

        public static void Event(string eventId, Dictionary<string, string> attributes) { }
    }

    /// <summary>Game analytics: events and level progress (dropped here).</summary>
    public class GA : Analytics
    {
        public static void StartLevel(string level) { }

        public static void FinishLevel(string level) { }
    }
}
