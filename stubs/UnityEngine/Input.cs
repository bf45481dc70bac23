// Stand-in for the Unity engine's Input, Touch and KeyCode; the host feeds the touches and keys (see README).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode { None = 0, Escape = 27 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static readonly Queue<Vector2?> touchEvents = new Queue<Vector2?>();   // a position begins, null ends
        static readonly HashSet<KeyCode> keysQueued = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static Touch? touch;

        public static int touchCount => touch == null ? 0 : 1;
        public static Touch[] touches => touch == null ? new Touch[0] : new[] { touch.Value };
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

        // Host-facing: the next frame sees the finger down (Began), later frames Stationary.
        public static void BeginTouch(Vector2 screenPosition) => touchEvents.Enqueue(screenPosition);
        // Host-facing: the next frame sees the finger lifted (Ended), then no touch.
        public static void EndTouch() => touchEvents.Enqueue(null);
        // Host-facing: GetKeyDown is true during the next frame only.
        public static void PressKey(KeyCode key) => keysQueued.Add(key);

        internal static void BeginFrame()
        {
            keysDown.Clear();
            keysDown.UnionWith(keysQueued);
            keysQueued.Clear();
            if (touchEvents.Count > 0)
            {
                var e = touchEvents.Dequeue();
                if (e != null) touch = new Touch { fingerId = 0, position = e.Value, phase = TouchPhase.Began };
                else if (touch != null) touch = new Touch { fingerId = 0, position = touch.Value.position, phase = TouchPhase.Ended };
            }
            else if (touch != null)
            {
                if (touch.Value.phase == TouchPhase.Ended || touch.Value.phase == TouchPhase.Canceled) touch = null;
                else touch = new Touch { fingerId = 0, position = touch.Value.position, phase = TouchPhase.Stationary };
            }
        }

        internal static void EndFrame() => keysDown.Clear();

        internal static void Reset()
        {
            touchEvents.Clear();
            keysQueued.Clear();
            keysDown.Clear();
            touch = null;
        }
    }
}
