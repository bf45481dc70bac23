// Stand-in for the Unity engine's player loop (object registry, lifecycle, frames, coroutines, destroys, Instantiate, assets); host-facing, see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object obj, double due)> pendingDestroys = new List<(Object, double)>();
        internal static int suppressWake;
        internal static long frameCount;

        public static bool QuitRequested { get; internal set; }
        // Raised once a frame after Update and the coroutines, before LateUpdate (DOTween and plug-ins hook here).
        public static event Action Updated;
        // Raised by Reset, for stand-ins that keep their own state (DOTween, plug-ins).
        public static event Action Resetting;

        public static void Reset()
        {
            foreach (var g in objects) g.destroyed = true;
            foreach (var c in components) c.destroyed = true;
            objects.Clear();
            components.Clear();
            coroutines.Clear();
            pendingDestroys.Clear();
            suppressWake = 0;
            frameCount = 0;
            QuitRequested = false;
            Time.Reset();
            Input.Reset();
            SceneManager.ResetState();
            PlayerPrefs.Reload();
            AudioListener.volume = 1f;
            Application.runInBackground = false;
            Raise(Resetting);
        }

        // One frame: a pending load, clock, Start, Update, coroutines, Updated, LateUpdate, end-of-frame destroys.
        public static void Frame(float deltaTime)
        {
            SceneManager.RunPendingLoad();
            frameCount++;
            Time.Advance(deltaTime);
            Input.BeginFrame();
            try
            {
                // This loop never calls FixedUpdate, where Unity calls it on its fixed timestep,
                // zero or more times a frame.
                for (int pass = 0; pass < 10; pass++)
                {
                    var toStart = components.Where(c => c is MonoBehaviour mb && !mb.started && Runs(mb)).ToArray();
                    if (toStart.Length == 0) break;
                    foreach (MonoBehaviour mb in toStart)
                        if (!mb.started && Runs(mb)) { mb.started = true; Call(mb, "Start"); }
                }
                foreach (var c in components.ToArray())
                    if (c is MonoBehaviour mb && mb.started && Runs(mb)) Call(mb, "Update");
                StepCoroutines();
                Raise(Updated);
                foreach (var c in components.ToArray())
                    if (c is MonoBehaviour mb && mb.started && Runs(mb)) Call(mb, "LateUpdate");
                foreach (var c in components.ToArray())
                    if (c is UI.LayoutGroup lg && Runs(lg)) Guard(lg.CalculateLayoutInputHorizontal);
                foreach (var (obj, due) in pendingDestroys.ToArray())
                    if (due <= Time.timeAsDouble) { pendingDestroys.Remove((obj, due)); DestroyNow(obj); }
            }
            finally
            {
                Input.EndFrame();
            }
        }

        // Sends a message (OnApplicationPause with true/false, for example) to every script of every active object.
        public static void SendToAll(string message, object value)
        {
            foreach (var g in objects.ToArray())
                if (g.activeInHierarchy) g.SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
        }

        // The root objects of the scene in creation order, DontDestroyOnLoad ones included, assets not.
        public static GameObject[] Roots() => objects.Where(g => g.transform.parent == null && !g.isAsset && !g.destroyed).ToArray();

        // Takes an object out of the scene (a prefab): never found, updated or woken, kept across loads.
        public static void MakeAsset(GameObject go)
        {
            bool was = go.activeInHierarchy;
            go.isAsset = true;
            if (go.transform.parent != null) go.transform.SetParent(null, true);
            else if (was) Sleep(go);
        }

        static bool Runs(Behaviour b) => !b.destroyed && b.enabled && b.awoken && b.gameObject.activeInHierarchy;

        // ---- lifecycle ----

        internal static IEnumerable<GameObject> Subtree(GameObject root)
        {
            yield return root;
            foreach (var child in root.transform.children.ToArray())
                foreach (var g in Subtree(child.gameObject)) yield return g;
        }

        // Activation wakes the whole subtree at once: Awake then OnEnable of each component, depth-first.
        internal static void Wake(GameObject root)
        {
            if (suppressWake > 0) return;
            foreach (var g in Subtree(root).ToArray())
                foreach (var c in g.components.ToArray())
                    WakeComponent(c);
        }

        internal static void WakeComponent(Component c)
        {
            if (c.destroyed || !c.gameObject.activeInHierarchy) return;
            if (!c.awoken)
            {
                c.awoken = true;
                c.EngineAwake();
                Call(c, "Awake");
            }
            if (!c.destroyed && !c.enabledCalled && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled))
            {
                c.enabledCalled = true;
                Call(c, "OnEnable");
            }
        }

        // Deactivation: OnDisable for what was enabled, and the coroutines of the subtree stop.
        internal static void Sleep(GameObject root)
        {
            var subtree = Subtree(root).ToArray();
            foreach (var g in subtree)
                foreach (var c in g.components.ToArray())
                    if (c.enabledCalled) { c.enabledCalled = false; Call(c, "OnDisable"); }
            foreach (var co in coroutines.ToArray())
                if (subtree.Contains(co.owner.gameObject)) StopCoroutine(co);
        }

        static readonly Dictionary<(Type, string, int), MethodInfo> methodCache = new Dictionary<(Type, string, int), MethodInfo>();

        // Finds a method by name on the script's class or its bases, public or private.
        static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            if (methodCache.TryGetValue((type, name, parameters), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length == parameters && !mi.IsGenericMethodDefinition) { m = mi; break; }
            return methodCache[(type, name, parameters)] = m;
        }

        internal static void Call(Component c, string name)
        {
            var m = FindMethod(c.GetType(), name, 0);
            if (m != null) Invoke(m, c, null);
        }

        // SendMessage: the one-parameter method gets the value; a method without parameters is called anyway.
        internal static bool CallMessage(Component c, string name, object value)
        {
            var m1 = FindMethod(c.GetType(), name, 1);
            if (m1 != null && (value == null ? !m1.GetParameters()[0].ParameterType.IsValueType
                                             : m1.GetParameters()[0].ParameterType.IsInstanceOfType(value)))
            {
                Invoke(m1, c, new[] { value });
                return true;
            }
            var m0 = FindMethod(c.GetType(), name, 0);
            if (m0 != null) { Invoke(m0, c, null); return true; }
            if (m1 != null) { Invoke(m1, c, new[] { Default(m1.GetParameters()[0].ParameterType) }); return true; }
            return false;
        }
        static object Default(Type t) => t.IsValueType ? Activator.CreateInstance(t) : null;

        static object Invoke(MethodInfo m, object target, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(e.InnerException ?? e); return null; }
        }

        internal static void Report(Exception e)
        {
            Debug.LogError(e.ToString());
        }

        internal static void Guard(Action a)
        {
            try { a(); } catch (Exception e) { Report(e); }
        }

        static void Raise(Action ev)
        {
            if (ev == null) return;
            foreach (Action h in ev.GetInvocationList()) Guard(h);
        }

        // ---- destroy ----

        internal static void ScheduleDestroy(Object obj, float t)
        {
            if (obj.destroying) return;
            if (obj is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
            pendingDestroys.Add((obj, Time.timeAsDouble + Math.Max(0f, t)));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroying || obj.destroyed) return;
            if (obj is GameObject go)
            {
                var subtree = Subtree(go).ToArray();
                foreach (var g in subtree) g.destroying = true;
                if (go.activeInHierarchy) Sleep(go);
                foreach (var g in subtree)
                    foreach (var c in g.components.ToArray())
                        if (c.awoken && !c.destroyed) { c.destroying = true; Call(c, "OnDestroy"); }
                go.transform.parentT?.children.Remove(go.transform);
                foreach (var g in subtree)
                {
                    foreach (var c in g.components) { c.destroyed = true; components.Remove(c); }
                    g.destroyed = true;
                    objects.Remove(g);
                }
                foreach (var co in coroutines.ToArray()) if (co.owner.destroyed) StopCoroutine(co);
            }
            else if (obj is Component c)
            {
                c.destroying = true;
                if (c.enabledCalled) { c.enabledCalled = false; Call(c, "OnDisable"); }
                if (c is MonoBehaviour mb) StopCoroutines(mb, _ => true);
                if (c.awoken) Call(c, "OnDestroy");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                components.Remove(c);
            }
            else obj.destroyed = true;
        }

        // Drops the scene's objects (a load): every root that is not DontDestroyOnLoad.
        internal static void DestroySceneRoots()
        {
            foreach (var g in Roots())
                if (!g.dontDestroyOnLoad) DestroyNow(g);
        }

        internal static void WakeScene()
        {
            foreach (var g in Roots())
                if (g.activeInHierarchy) Wake(g);
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{owner.name}' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner, methodName = methodName, root = routine };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (var co in coroutines.ToArray())
                if (co.owner == (object)owner && which(co)) StopCoroutine(co);
        }

        static void StopCoroutine(Coroutine co)
        {
            co.done = true;
            coroutines.Remove(co);
        }

        // Runs a coroutine until it yields something to wait for.
        static void Step(Coroutine co)
        {
            co.waitFor = null;
            while (!co.done)
            {
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Report(e); StopCoroutine(co); return; }
                if (co.done) return;
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) { Finish(co); return; }
                    continue;
                }
                var y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                // Any yield other than a nested enumerator, a Coroutine or WaitForSeconds (null,
                // or an end-of-frame or fixed-update wait) resumes at the next frame's coroutine
                // step. Unity resumes WaitForEndOfFrame at the end of the current frame and
                // WaitForFixedUpdate after the fixed step.
                co.resumeFrame = frameCount + 1;
                co.resumeTime = 0;
                if (y is Coroutine other) { if (other.done) continue; co.waitFor = other; }
                else if (y is WaitForSeconds w) co.resumeTime = Time.timeAsDouble + w.seconds;
                return;
            }
        }

        // A coroutine that ends wakes at once those that yielded it, as the engine does.
        static void Finish(Coroutine co)
        {
            StopCoroutine(co);
            foreach (var w in coroutines.ToArray())
                if (w.waitFor == co && !w.done && frameCount >= w.resumeFrame) Step(w);
        }

        static void StepCoroutines()
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { StopCoroutine(co); continue; }
                if (frameCount < co.resumeFrame || Time.timeAsDouble < co.resumeTime) continue;
                if (co.waitFor != null && !co.waitFor.done) continue;
                Step(co);
            }
        }

        // ---- Instantiate ----

        internal static T Clone<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if (src == null) return (T)CopyObject(original);
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy;
            suppressWake++;
            try
            {
                copy = CloneTree(src, null, map);
                foreach (var pair in map.ToArray())
                    if (pair.Key is Component c) CopyFields(c, pair.Value, c.GetType(), map);
            }
            finally { suppressWake--; }
            copy.name = src.name + "(Clone)";
            copy.transform.position = position ?? src.transform.position;
            copy.transform.eulerAngles = rotation?.eulerAngles ?? src.transform.eulerAngles;
            if (copy.activeInHierarchy) Wake(copy);
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map)
        {
            var go = new GameObject(src.name) { tag = src.tag };
            map[src] = go;
            if (src.transform.GetType() != typeof(Transform)) go.AddComponent(src.transform.GetType());
            map[src.transform] = go.transform;
            if (!src.activeSelf) go.SetActive(false);
            if (parent != null) { go.transform.parentT = parent; parent.children.Add(go.transform); }
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(cc);
                map[c] = cc;
            }
            foreach (var child in src.transform.children.ToArray())
                CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsDefined(typeof(NoCopyAttribute))) yield return f;
        }

        static void CopyFields(object from, object to, Type type, Dictionary<object, object> map)
        {
            // Every instance field not marked NoCopy is copied, private and non-serialized ones
            // too. Unity's Instantiate copies only serialized fields (public or SerializeField);
            // the rest keep whatever the new instance's initializers give them.
            foreach (var f in Fields(type)) f.SetValue(to, CopyValue(f.GetValue(from), map));
        }

        // Arrays, lists and dictionaries are copied, the game's serializable classes copied deep, references to objects of the
        // copied hierarchy pointed at their copies; anything else is kept as it is.
        static object CopyValue(object v, Dictionary<object, object> map)
        {
            if (v == null || v is string || v is Delegate || v.GetType().IsPrimitive || v.GetType().IsEnum || v.GetType().IsValueType) return v;
            if (map.TryGetValue(v, out var mapped)) return mapped;
            if (v is Object) return v;
            var type = v.GetType();
            if (v is Array a)
            {
                var na = Array.CreateInstance(type.GetElementType(), a.Length);
                map[v] = na;
                for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map), i);
                return na;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var src = (IList)v;
                var nl = (IList)Activator.CreateInstance(type);
                map[v] = nl;
                foreach (var item in src) nl.Add(CopyValue(item, map));
                return nl;
            }
            // Dictionaries are copied entry by entry here, with each key kept as it is. Unity does
            // not serialize dictionaries, so in its clones the entries are not carried over.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                var nd = (IDictionary)Activator.CreateInstance(type);
                map[v] = nd;
                foreach (DictionaryEntry e in (IDictionary)v) nd[e.Key] = CopyValue(e.Value, map);
                return nd;
            }
            if (type.IsDefined(typeof(SerializableAttribute), false) && !(type.Namespace ?? "").StartsWith("System"))
            {
                var n = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
                // Because of the map, two fields that share one serializable object still share
                // one copy. Unity serializes such objects inline, so its clone gets a separate
                // copy for each field unless SerializeReference is used.
                map[v] = n;
                CopyFields(v, n, type, map);
                return n;
            }
            return v;
        }

        // Instantiate of an object that is not in a hierarchy (a sprite, a clip): a field copy.
        static Object CopyObject(Object original)
        {
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var n = (Object)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(original.GetType());
            map[original] = n;
            CopyFields(original, n, original.GetType(), map);
            n.name = original.name + "(Clone)";
            return n;
        }
    }
}
