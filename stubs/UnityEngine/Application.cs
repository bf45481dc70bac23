// Stand-in for the Unity engine's Application, Debug, Resources and the Android Java bridge (the engine is not rebuilt; see README).
using System;

namespace UnityEngine
{
    public enum SystemLanguage
    {
        ChineseSimplified, English, French, German, Italian, Japanese, Korean, Polish, Portuguese, Romanian,
        Russian, Spanish
    }

    public enum RuntimePlatform { OSXPlayer, WindowsPlayer, LinuxPlayer, Android }

    public static class Application
    {
        public static bool runInBackground { get; set; }
        public static RuntimePlatform platform =>
            OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer :
            OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

        // From the machine's LANG (es_ES.UTF-8 gives Spanish); anything not listed is English.
        public static SystemLanguage systemLanguage
        {
            get
            {
                var lang = (Environment.GetEnvironmentVariable("LANG") ?? "").ToLowerInvariant();
                switch (lang.Length >= 2 ? lang.Substring(0, 2) : lang)
                {
                    case "es": return SystemLanguage.Spanish;
                    case "fr": return SystemLanguage.French;
                    case "pt": return SystemLanguage.Portuguese;
                    case "it": return SystemLanguage.Italian;
                    case "ru": return SystemLanguage.Russian;
                    case "de": return SystemLanguage.German;
                    case "ja": return SystemLanguage.Japanese;
                    case "zh": return SystemLanguage.ChineseSimplified;
                    case "ko": return SystemLanguage.Korean;
                    case "ro": return SystemLanguage.Romanian;
                    case "pl": return SystemLanguage.Polish;
                    default: return SystemLanguage.English;
                }
            }
        }

        // Sends OnApplicationQuit to every active object and asks the host to end the run.
        public static void Quit()
        {
            if (EngineLoop.QuitRequested) return;
            EngineLoop.SendToAll("OnApplicationQuit", null);
            EngineLoop.QuitRequested = true;
        }

        public static void OpenURL(string url) => Console.WriteLine("open url: " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("log: " + message);
        public static void LogWarning(object message) => Console.WriteLine("warning: " + message);
        public static void LogError(object message) => Console.WriteLine("error: " + message);
    }

    // The game's art is not here: a load gives a blank placeholder named as asked.
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path) => Load(path, typeof(Object));
        public static Object Load(string path, Type type)
        {
            if (type.IsAssignableFrom(typeof(Sprite))) return new Sprite(path);
            if (type.IsAssignableFrom(typeof(AudioClip))) return new AudioClip(path);
            return null;
        }
    }

    // Java calls exist only on an Android device, which this is not.
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) => throw NotAndroid();
        protected AndroidJavaObject() { }
        public T Call<T>(string methodName, params object[] args) => throw NotAndroid();
        public T GetStatic<T>(string fieldName) => throw NotAndroid();
        public void Dispose() { }
        internal static Exception NotAndroid() => new PlatformNotSupportedException("Android Java calls need an Android device");
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) => throw NotAndroid();
    }
}
