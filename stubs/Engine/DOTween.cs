// Stand-in for DOTween 1.x (headless, namespace DG.Tweening): transform scale tweens over scaled game time, loops, kill and completion callbacks.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public enum LoopType { Restart, Yoyo }

    public class Tween
    {
        internal Transform target;
        internal Vector3 from, to;
        internal float duration, elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        internal TweenCallback onComplete;

        // Default ease (OutQuad); a Yoyo loop runs every other cycle backwards.
        internal void Apply(float t)
        {
            int cycle = duration > 0 ? (int)(t / duration) : 1;
            float f = duration > 0 ? t / duration - cycle : 1;
            if (loops >= 0 && cycle >= loops) { cycle = loops - 1; f = 1; }
            if (loopType == LoopType.Yoyo && cycle % 2 == 1) f = 1 - f;
            f = 1 - (1 - f) * (1 - f);
            target.localScale = from + (to - from) * f;
        }
        internal bool Done => loops >= 0 && (duration <= 0 || elapsed >= duration * loops);
    }

    public class Tweener : Tween { }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            // The start scale is read as soon as DOScale is called. DOTween reads it when the
            // tween starts playing.
            var t = new Tweener { target = target, from = target.localScale, to = endValue, duration = duration };
            DOTween.active.Add(t);
            return t;
        }
        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);
    }

    public static class TweenSettingsExtensions
    {
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loops = loops; t.loopType = loopType; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> active = new List<Tween>();

        public static int Kill(object targetOrId, bool complete = false)
        {
            var hit = active.FindAll(t => ReferenceEquals(t.target, targetOrId));
            foreach (var t in hit)
            {
                active.Remove(t);
                if (complete && t.loops >= 0) { t.Apply(t.duration * t.loops); t.onComplete?.Invoke(); }
            }
            return hit.Count;
        }

        internal static void Step(float dt)
        {
            foreach (var t in active.ToArray())
            {
                if (!active.Contains(t)) continue;
                if (t.target == null) { active.Remove(t); continue; }
                t.elapsed += dt;
                t.Apply(t.elapsed);
                if (!t.Done) continue;
                active.Remove(t);
                try { t.onComplete?.Invoke(); }
                catch (System.Exception e) { UnityEngine.Headless.UnityPlayer.LogException(e); }
            }
        }
    }
}
