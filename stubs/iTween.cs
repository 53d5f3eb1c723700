// Stand-in for iTween: MoveTo (position, or x/y/z), ScaleTo and RotateTo (x/y/z), with time or speed, an
// ease and a loop type, over the engine's frames; Stop, Pause and Resume act on an object's tweens.
// Hash keys are matched whatever their case.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween
{
    public enum EaseType { linear, easeOutSine, easeOutElastic, easeOutExpo }
    public enum LoopType { none, loop, pingPong }

    static readonly List<iTween> running = new List<iTween>();

    GameObject target;
    Func<Vector3> getter;
    Action<Vector3> setter;
    Hashtable args;
    Vector3 from, to;
    float duration, elapsed;
    bool started, paused, reverse;
    EaseType ease;
    LoopType loop;

    static iTween() { Engine.TweenTick += TickAll; }

    /// <summary>
    /// Pairs arguments as key, value; a trailing key without a value is dropped silently here,
    /// while iTween logs an error and returns null for an odd count.
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) =>
        Launch(target, args, "position", () => target.transform.position, v => target.transform.position = v);

    public static void ScaleTo(GameObject target, Hashtable args) =>
        Launch(target, args, "scale", () => target.transform.localScale, v => target.transform.localScale = v);

    /// <summary>
    /// Always animates local Euler angles here, whereas iTween's RotateTo works in world space
    /// unless islocal is set.
    /// </summary>
    public static void RotateTo(GameObject target, Hashtable args) =>
        Launch(target, args, "rotation", () => target.transform.localEulerAngles, v => target.transform.localEulerAngles = v);

    public static void Stop(GameObject target) => running.RemoveAll(t => ReferenceEquals(t.target, target));
    public static void Pause(GameObject target) => running.FindAll(t => ReferenceEquals(t.target, target)).ForEach(t => t.paused = true);
    public static void Resume(GameObject target) => running.FindAll(t => ReferenceEquals(t.target, target)).ForEach(t => t.paused = false);

    static void Launch(GameObject target, Hashtable args, string vectorKey, Func<Vector3> getter, Action<Vector3> setter)
    {
        running.Add(new iTween
        {
            target = target, getter = getter, setter = setter, args = args,
            ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.easeOutExpo,
            loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none,
        });
    }

    /// <summary>The start value is taken on the first frame; a missing axis keeps its current value.</summary>
    void Begin()
    {
        from = getter();
        to = args.ContainsKey("position") ? (Vector3)args["position"] : args.ContainsKey("scale") ? (Vector3)args["scale"]
            : args.ContainsKey("rotation") ? (Vector3)args["rotation"] : from;
        if (args.ContainsKey("x")) to.x = Convert.ToSingle(args["x"]);
        if (args.ContainsKey("y")) to.y = Convert.ToSingle(args["y"]);
        if (args.ContainsKey("z")) to.z = Convert.ToSingle(args["z"]);
        duration = args.ContainsKey("time") ? Convert.ToSingle(args["time"])
            : args.ContainsKey("speed") ? Vector3.Distance(from, to) / Convert.ToSingle(args["speed"]) : 1f;
        started = true;
    }

    static void TickAll()
    {
        foreach (var tween in running.ToArray())
        {
            if (tween.target == null) { running.Remove(tween); continue; }
            if (tween.paused) continue;
            if (!tween.started) tween.Begin();
            tween.elapsed += Time.deltaTime;
            float t = tween.duration <= 0 ? 1 : Math.Min(tween.elapsed / tween.duration, 1f);
            float k = t >= 1 ? 1 : Evaluate(tween.ease, t);
            tween.setter(tween.reverse ? Vector3.Lerp(tween.to, tween.from, k) : Vector3.Lerp(tween.from, tween.to, k));
            if (t < 1) continue;
            if (tween.loop == LoopType.none) { running.Remove(tween); continue; }
            tween.elapsed = 0;
            if (tween.loop == LoopType.pingPong) tween.reverse = !tween.reverse;
        }
    }

    static float Evaluate(EaseType ease, float t)
    {
        switch (ease)
        {
            case EaseType.linear: return t;
            case EaseType.easeOutSine: return Mathf.Sin(t * Mathf.PI / 2);
            case EaseType.easeOutElastic: return Mathf.Pow(2, -10 * t) * Mathf.Sin((t * 10 - 0.75f) * (2 * Mathf.PI) / 3) + 1;
            default: return 1 - Mathf.Pow(2, -10 * t);
        }
    }
}
