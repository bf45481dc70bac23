// Stand-in for the DOTween plug-in (DG.Tweening): linear tweens on the game clock (the plug-in is not rebuilt; see README).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum RotateMode { Fast }

    public abstract class Tween
    {
        internal TweenCallback onComplete;
    }

    // Moves a transform's value from where it was when the tween was made to the end value, linearly
    // over the duration on Time.time, ends exactly at the end value and then calls OnComplete.
    public class Tweener : Tween
    {
        internal Transform target;
        internal double startTime;
        internal float duration;
        internal Action<float> apply;   // 0..1
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            var from = target.position;
            return TweenManager.Add(target, duration, f => target.position = Snap(f >= 1f ? endValue : Vector3.Lerp(from, endValue, f), snapping));
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
            => MoveAxis(target, true, endValue, duration, snapping);

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
            => MoveAxis(target, false, endValue, duration, snapping);

        // Moves one axis (x, else y) and leaves the others where they are at each step.
        static Tweener MoveAxis(Transform target, bool x, float endValue, float duration, bool snapping)
        {
            float from = x ? target.position.x : target.position.y;
            return TweenManager.Add(target, duration, f =>
            {
                var p = target.position;
                float v = Snap(f >= 1f ? endValue : Mathf.Lerp(from, endValue, f), snapping);
                target.position = x ? new Vector3(v, p.y, p.z) : new Vector3(p.x, v, p.z);
            });
        }

        // Fast: each axis turns the short way to the end angles.
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            var from = target.eulerAngles;
            var by = new Vector3(Mathf.DeltaAngle(from.x, endValue.x), Mathf.DeltaAngle(from.y, endValue.y), Mathf.DeltaAngle(from.z, endValue.z));
            return TweenManager.Add(target, duration, f => target.eulerAngles = f >= 1f ? endValue : from + by * f);
        }

        static float Snap(float v, bool snapping) => snapping ? Mathf.Round(v) : v;
        static Vector3 Snap(Vector3 v, bool snapping) => snapping ? new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z)) : v;
    }

    // Runs the tweens once a frame from EngineLoop.Updated; a tween whose transform is destroyed is dropped;
    // EngineLoop.Reset clears them.
    static class TweenManager
    {
        static readonly List<Tweener> tweens = new List<Tweener>();

        static TweenManager()
        {
            EngineLoop.Updated += Update;
            EngineLoop.Resetting += tweens.Clear;
        }

        internal static Tweener Add(Transform target, float duration, Action<float> apply)
        {
            var t = new Tweener { target = target, startTime = Time.timeAsDouble, duration = duration, apply = apply };
            tweens.Add(t);
            return t;
        }

        static void Update()
        {
            foreach (var t in tweens.ToArray())
            {
                if (t.target == null) { tweens.Remove(t); continue; }
                double elapsed = Time.timeAsDouble - t.startTime;
                bool done = elapsed >= t.duration;
                try
                {
                    t.apply(done ? 1f : (float)(elapsed / t.duration));
                    if (!done) continue;
                    tweens.Remove(t);
                    t.onComplete?.Invoke();
                }
                catch (Exception e)
                {
                    tweens.Remove(t);
                    Debug.LogError(e.ToString());
                }
            }
        }
    }
}
