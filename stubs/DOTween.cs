// Stand-in for DOTween (DG.Tweening): the transform shortcuts DOLocalMove, DOScale and DORotate, SetEase and
// OnComplete. A tween runs over the engine's frames from the value it finds on its first frame to the
// target, shaped by its ease, ends exactly on the target and then calls OnComplete.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease { Unset, Linear, OutQuad, InOutElastic, InOutFlash, OutBounce }

    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

    public class Tween
    {
        static readonly List<Tween> running = new List<Tween>();

        internal Transform target;
        internal Func<Vector3> getter;
        internal Action<Vector3> setter;
        internal Vector3 start, end;
        internal float duration, elapsed;
        internal bool started;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;

        static Tween() { Engine.TweenTick += TickAll; }

        internal static T Run<T>(T tween) where T : Tween
        {
            running.Add(tween);
            return tween;
        }

        static void TickAll()
        {
            foreach (var tween in running.ToArray())
            {
                if (tween.target == null) { running.Remove(tween); continue; }
                if (!tween.started) { tween.start = tween.getter(); tween.started = true; }
                tween.elapsed += Time.deltaTime;
                float t = tween.duration <= 0 ? 1 : Math.Min(tween.elapsed / tween.duration, 1f);
                tween.setter(t >= 1 ? tween.end : Vector3.Lerp(tween.start, tween.end, Evaluate(tween.ease, t)));
                if (t < 1) continue;
                running.Remove(tween);
                try { tween.onComplete?.Invoke(); }
                catch (Exception e) { Engine.Log(e.GetType().Name + ": " + e.Message + " (tween OnComplete)"); }
            }
        }

        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                // This is a plain in-out quadratic, unlike DOTween's Flash eases, which blink.
                case Ease.InOutFlash: return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
                case Ease.OutBounce: return OutBounce(t);
                case Ease.InOutElastic:
                    if (t <= 0 || t >= 1) return t;
                    float s = Mathf.Sin((20 * t - 11.125f) * (2 * Mathf.PI) / 4.5f);
                    return t < 0.5f ? -Mathf.Pow(2, 20 * t - 10) * s / 2 : Mathf.Pow(2, -20 * t + 10) * s / 2 + 1;
                default: return 1 - (1 - t) * (1 - t);
            }
        }

        internal static float OutBounce(float t)
        {
            const float n = 7.5625f, d = 2.75f;
            if (t < 1 / d) return n * t * t;
            if (t < 2 / d) return n * (t -= 1.5f / d) * t + 0.75f;
            if (t < 2.5f / d) return n * (t -= 2.25f / d) * t + 0.9375f;
            return n * (t -= 2.625f / d) * t + 0.984375f;
        }
    }

    public class Tweener : Tween { }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    public static class ShortcutExtensions
    {
        static Tweener To(Transform target, Func<Vector3> getter, Action<Vector3> setter, Vector3 end, float duration) =>
            Tween.Run(new Tweener { target = target, getter = getter, setter = setter, end = end, duration = duration });

        /// <summary>
        /// snapping is ignored.
        /// </summary>
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
            To(target, () => target.localPosition, v => target.localPosition = v, endValue, duration);

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
            To(target, () => target.localScale, v => target.localScale = v, endValue, duration);

        /// <summary>
        /// This sets the local angles and ignores mode, whereas DOTween's DORotate sets the world
        /// rotation.
        /// </summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) =>
            To(target, () => target.localEulerAngles, v => target.localEulerAngles = v, endValue, duration);
    }
}
