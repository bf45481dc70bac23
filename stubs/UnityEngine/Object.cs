// Stand-in for the Unity engine's Object (the engine is not rebuilt; see README).
using System;

namespace UnityEngine
{
    public class Object
    {
        string objName = "";
        [NoCopy] internal bool destroyed;
        [NoCopy] internal bool destroying;

        public virtual string name { get => objName; set => objName = value ?? ""; }

        // A destroyed object compares equal to null and is false, as in the engine.
        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object o) => ReferenceEquals(this, o) || (o == null && destroyed);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => $"{name} ({GetType().Name})";

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) { if (obj) EngineLoop.ScheduleDestroy(obj, t); }
        public static void DestroyImmediate(Object obj) { if (obj) EngineLoop.DestroyNow(obj); }
        public static void DontDestroyOnLoad(Object obj)
        {
            var go = obj as GameObject ?? (obj as Component)?.gameObject;
            if (!go) return;
            // As the engine does: only a root object can be kept.
            if (go.transform.parent != null) Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
            else go.dontDestroyOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object => EngineLoop.Clone(original, null, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => EngineLoop.Clone(original, position, rotation);

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object FindObjectOfType(Type type)
        {
            // Only components are searched, so asking for a GameObject type finds nothing here,
            // unlike Unity, which also finds active GameObjects.
            foreach (var c in EngineLoop.components.ToArray())
                if (type.IsInstanceOfType(c) && !c.destroyed && c.gameObject.activeInHierarchy) return c;
            return null;
        }
    }

    // Marks engine bookkeeping that Instantiate must not copy.
    [AttributeUsage(AttributeTargets.Field)]
    sealed class NoCopyAttribute : Attribute { }
}
