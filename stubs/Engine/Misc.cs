// Stand-ins for the game's other third-party pieces (headless): Loom's main-thread queue, Flan's MotionBlur image effect, and the GPG namespace.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Headless;

// Actions queued from any thread run on the main loop, once per frame.
public static class Loom
{
    static readonly List<Action> queue = new List<Action>();
    public static void QueueOnMainThread(Action action) { lock (queue) queue.Add(action); }
    internal static void Drain()
    {
        Action[] run;
        lock (queue) { run = queue.ToArray(); queue.Clear(); }
        foreach (var a in run)
        {
            try { a(); }
            catch (Exception e) { UnityPlayer.LogException(e); }
        }
    }
    internal static void Clear() { lock (queue) queue.Clear(); }
}

namespace Flan
{
    public class MotionBlur : MonoBehaviour { public float blurAmount; }
}

// An empty namespace leaves nothing in the assembly for `using GPG;` to find, so it holds one internal type.
namespace GPG
{
    internal static class Namespace { }
}
