// Stand-in for the UnityEngine runtime (headless): the built-in components (camera, animation, audio, renderers, particles, colliders)
// and the blank assets that stand in for missing art.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class AudioClip : Object { }

    public class Material : Object
    {
        public Vector2 mainTextureOffset { get; private set; }
        /// <summary>
        /// Only "_MainTex" is stored, and mainTextureOffset cannot be set directly. In Unity, any
        /// texture property's offset can be set and mainTextureOffset has a setter.
        /// </summary>
        public void SetTextureOffset(string propertyName, Vector2 offset) { if (propertyName == "_MainTex") mainTextureOffset = offset; }
    }

    // A perspective camera over the whole 480x800 screen.
    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;
        public float orthographicSize { get; set; } = 5;
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        // The camera on the object that carries the motion blur (the game's main camera), else the first active camera.
        public static Camera main => Headless.UnityPlayer.MainCamera();

        float HalfHeight(float depth) => (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2) * depth;
        float Aspect => (float)Screen.width / Screen.height;
        /// <summary>
        /// rect is ignored by both conversions. In Unity, the camera's viewport rect shifts and
        /// scales screen points.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var l = Quaternion.Rotate(Quaternion.Inverse(transform.rotation), position - transform.position);
            float h = HalfHeight(l.z), w = h * Aspect;
            return new Vector3((l.x / w + 1) / 2 * Screen.width, (l.y / h + 1) / 2 * Screen.height, l.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float h = HalfHeight(position.z), w = h * Aspect;
            var l = new Vector3((position.x / Screen.width * 2 - 1) * w, (position.y / Screen.height * 2 - 1) * h, position.z);
            return transform.position + Quaternion.Rotate(transform.rotation, l);
        }
    }

    // Clips are unknown (missing art): every clip name answers, lasts one second and plays once.
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public AnimationState this[string name]
        {
            get { if (!states.TryGetValue(name, out var s)) states[name] = s = new AnimationState(); return s; }
        }
        public bool Play(string animation)
        {
            foreach (var p in states) if (p.Key != animation) p.Value.playing = false;
            var s = this[animation];
            if (!s.playing) { s.playing = true; s.time = 0; }
            return true;
        }
        public bool IsPlaying(string name) => states.TryGetValue(name, out var s) && s.playing;
        /// <summary>
        /// Switches at once with no blend, unlike Unity, which fades over 0.3 seconds by default.
        /// </summary>
        public void CrossFade(string animation) => Play(animation);
        void Update()
        {
            foreach (var s in states.Values)
            {
                if (!s.playing) continue;
                s.time += Time.deltaTime * s.speed;
                if (s.time > s.length || s.time < 0) { s.playing = false; s.time = 0; }
            }
        }
    }

    public class AnimationState
    {
        internal bool playing;
        internal float time;
        public float length => 1f;
        public float speed { get; set; } = 1;
        public float normalizedTime => time / length;
    }

    // An inspector curve left at its default: a flat curve at 1.
    public class AnimationCurve
    {
        public float Evaluate(float time) => 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop or Pause. In Unity, it turns false once a non-looping
        /// clip ends.
        /// </summary>
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
        public void Pause() => isPlaying = false;
    }

    public class Renderer : Component
    {
        Material mat;
        public Material material { get => mat ?? (mat = new Material()); set => mat = value; }
        public bool enabled { get; set; } = true;
    }
    public class TrailRenderer : Renderer { public float time { get; set; } = 5; }
    public class SkinnedMeshRenderer : Renderer { }

    // Nothing is drawn: particles only hold their colour.
    public class ParticleSystem : Component
    {
        public Color startColor { get; set; } = Color.white;
        public void Play() { }
        public void Stop() { }
        public void Clear() { }
    }

    public abstract class Collider : Component { }
    public class SphereCollider : Collider { public float radius { get; set; } = 0.5f; }

    public class GUIElement : Behaviour { }
    public class GUITexture : GUIElement { public Rect pixelInset { get; set; } }

    public sealed class LightmapData { public Texture2D lightmapFar { get; set; } }
    public static class LightmapSettings { public static LightmapData[] lightmaps { get; set; } = new LightmapData[0]; }
    public static class StaticBatchingUtility { public static void Combine(GameObject staticBatchRoot) { } }
}
