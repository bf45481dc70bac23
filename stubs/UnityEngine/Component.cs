// Stand-in for the Unity engine's Component and Behaviour (the engine is not rebuilt; see README).
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        [NoCopy] GameObject go;
        [NoCopy] internal bool awoken, enabledCalled, started;

        public GameObject gameObject { get => go; internal set => go = value; }
        /// <summary>
        /// A destroyed component keeps its gameObject here, so transform still returns the old
        /// Transform, where Unity throws a MissingReferenceException.
        /// </summary>
        public Transform transform => go.transform;
        public override string name { get => go.name; set => go.name = value; }
        public string tag { get => go.tag; set => go.tag = value; }

        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(Type type) => go.GetComponent(type);
        public T[] GetComponents<T>() => go.GetComponents<T>();
        public void SendMessage(string methodName, object value, SendMessageOptions options) => go.SendMessage(methodName, value, options);
        public void SendMessage(string methodName, object value) => go.SendMessage(methodName, value);
        public void SendMessage(string methodName) => go.SendMessage(methodName);

        // The engine's own wake-up for built-in components (play on awake); scripts use Awake.
        internal virtual void EngineAwake() { }
    }

    public class Behaviour : Component
    {
        bool on = true;
        public bool enabled
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                if (!awoken || !gameObject.activeInHierarchy) return;
                if (value && !enabledCalled) { enabledCalled = true; EngineLoop.Call(this, "OnEnable"); }
                else if (!value && enabledCalled) { enabledCalled = false; EngineLoop.Call(this, "OnDisable"); }
            }
        }
        public bool isActiveAndEnabled => on && gameObject.activeInHierarchy;
    }
}
