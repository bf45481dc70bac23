// Stand-in for the Unity engine's Transform and RectTransform (the engine is not rebuilt; see README).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    // Positions compose through parents with scale and the z rotation (the game is 2D).
    public class Transform : Component
    {
        [NoCopy] internal Transform parentT;
        [NoCopy] internal List<Transform> children = new List<Transform>();
        Vector3 localPos;
        Vector3 localEuler;
        Vector3 localScl = Vector3.one;

        internal Transform() { }

        public Transform parent { get => parentT; set => SetParent(value, true); }
        public Transform root { get { var t = this; while (t.parentT != null) t = t.parentT; return t; } }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentT) return;
            for (var a = p; a != null; a = a.parentT) if (a == this) throw new InvalidOperationException("A transform cannot be its own ancestor");
            Vector3 pos = position, euler = eulerAngles, scale = lossyScale;
            bool was = gameObject.activeInHierarchy;
            parentT?.children.Remove(this);
            parentT = p;
            p?.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                eulerAngles = euler;
                var ps = p == null ? Vector3.one : p.lossyScale;
                localScl = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            bool now = gameObject.activeInHierarchy;
            if (!was && now) EngineLoop.Wake(gameObject);
            else if (was && !now) EngineLoop.Sleep(gameObject);
        }
        static float Div(float a, float b) => b == 0 ? a : a / b;

        public Vector3 localPosition { get => localPos; set => localPos = value; }
        public Vector3 localScale { get => localScl; set => localScl = value; }

        public Vector3 lossyScale => parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl);

        /// <summary>
        /// Rotations compose by adding the parent's and local Euler angles on every axis; Unity
        /// composes them as quaternions, which gives the same result only for turns about z.
        /// </summary>
        Vector3 RawEuler => parentT == null ? localEuler : parentT.RawEuler + localEuler;
        public Vector3 eulerAngles
        {
            get => Quaternion.Euler(RawEuler).eulerAngles;
            set => localEuler = parentT == null ? value : value - parentT.RawEuler;
        }
        public Quaternion rotation { get => Quaternion.Euler(eulerAngles); set => eulerAngles = value.eulerAngles; }

        public Vector3 position
        {
            get => parentT == null ? localPos : parentT.TransformPoint(localPos);
            set => localPos = parentT == null ? value : parentT.InverseTransformPoint(value);
        }

        /// <summary>
        /// Only the z rotation turns points here; Unity applies the full 3D rotation.
        /// </summary>
        public Vector3 TransformPoint(Vector3 p)
        {
            var s = Vector3.Scale(lossyScale, p);
            return position + RotateZ(s, RawEuler.z);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var d = RotateZ(p - position, -RawEuler.z);
            var s = lossyScale;
            return new Vector3(Div(d.x, s.x), Div(d.y, s.y), Div(d.z, s.z));
        }
        static Vector3 RotateZ(Vector3 v, float degrees)
        {
            double r = degrees * Math.PI / 180.0, c = Math.Cos(r), s = Math.Sin(r);
            return new Vector3((float)(v.x * c - v.y * s), (float)(v.x * s + v.y * c), v.z);
        }

        // AddComponent<RectTransform> (or a UI component) turns the object's Transform into a RectTransform.
        internal Transform ReplaceWith(Type type)
        {
            var t = (Transform)Activator.CreateInstance(type, true);
            t.localPos = localPos; t.localEuler = localEuler; t.localScl = localScl;
            t.parentT = parentT;
            if (parentT != null) parentT.children[parentT.children.IndexOf(this)] = t;
            t.children = children;
            foreach (var c in children) c.parentT = t;
            var go = gameObject;
            t.gameObject = go;
            go.components[go.components.IndexOf(this)] = t;
            EngineLoop.components[EngineLoop.components.IndexOf(this)] = t;
            go.transform = t;
            t.awoken = awoken;
            destroyed = true;
            return t;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public override string ToString() => $"(x:{x:F2}, y:{y:F2}, width:{width:F2}, height:{height:F2})";
    }

    public class RectTransform : Transform
    {
        internal RectTransform() { }
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        // Anchors are not modelled: the rectangle is sizeDelta around a centred pivot.
        public Rect rect => new Rect(-sizeDelta.x / 2f, -sizeDelta.y / 2f, sizeDelta.x, sizeDelta.y);
    }
}
