// Stand-in for the Unity engine's SceneManager: scenes are builders the host registers (see README).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
        public bool IsValid() => buildIndex >= 0;
    }

    public static class SceneManager
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static Scene active = new Scene { name = "", buildIndex = -1 };
        static int? pending;
        static bool loading;

        // Host-facing: the build index is the registration order; registering a name again replaces its builder.
        public static void Register(string name, Action build)
        {
            int i = scenes.FindIndex(s => s.name == name);
            if (i >= 0) scenes[i] = (name, build);
            else scenes.Add((name, build));
        }

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            int i = scenes.FindIndex(s => s.name == sceneName);
            if (i < 0)
            {
                Debug.LogError($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return;
            }
            Request(i);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= scenes.Count)
            {
                Debug.LogError($"Cannot load scene: Invalid scene with build index: {sceneBuildIndex}");
                return;
            }
            Request(sceneBuildIndex);
        }

        // The first scene loads at once; later loads wait for the start of the next frame, so the frame that
        // asked for one is still shown.
        static void Request(int index)
        {
            pending = index;
            if (active.buildIndex < 0 && !loading) RunPendingLoad();
        }

        internal static void RunPendingLoad()
        {
            if (loading) return;
            loading = true;
            try
            {
                while (pending != null)
                {
                    int index = pending.Value;
                    pending = null;
                    EngineLoop.DestroySceneRoots();
                    active = new Scene { name = scenes[index].name, buildIndex = index };
                    // Objects made by the builder are not woken as they are made; the scene wakes when it is built.
                    EngineLoop.suppressWake++;
                    try { scenes[index].build(); }
                    finally { EngineLoop.suppressWake--; }
                    EngineLoop.WakeScene();
                }
            }
            finally { loading = false; }
        }

        internal static void ResetState()
        {
            active = new Scene { name = "", buildIndex = -1 };
            pending = null;
            loading = false;
        }
    }
}
