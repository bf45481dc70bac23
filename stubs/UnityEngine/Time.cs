// Stand-in for the Unity engine's Time and Screen (the engine is not rebuilt; see README).
namespace UnityEngine
{
    // The game clock, advanced by the host's frames (EngineLoop.Frame).
    public static class Time
    {
        static double now;
        public static float time => (float)now;
        public static double timeAsDouble => now;
        public static float deltaTime { get; private set; }
        internal static void Advance(float dt) { deltaTime = dt; now += dt; }
        internal static void Reset() { now = 0; deltaTime = 0; }
    }

    public static class Screen
    {
        // Settable by the host; the engine's default here is a 1080x1920 portrait phone.
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
    }
}
