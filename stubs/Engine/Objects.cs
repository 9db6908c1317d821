// Stand-in for the UnityEngine runtime (headless): Object, GameObject, Component/Behaviour/MonoBehaviour and the Transform hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Headless;

namespace UnityEngine
{
    public class Object
    {
        string objName = "";
        internal bool destroyed;

        public string name
        {
            get => this is Component c ? c.gameObject.name : objName;
            set { if (this is Component c) c.gameObject.name = value; else objName = value; }
        }

        public static Object Instantiate(Object original) => UnityPlayer.Clone(original);
        public static void Destroy(Object obj) => UnityPlayer.DestroyLater(obj);
        public static void DestroyImmediate(Object obj) => UnityPlayer.DestroyNow(obj);
        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (!ReferenceEquals(go, null)) go.Root.kept = true;
        }

        // A destroyed object compares equal to null, as in Unity.
        static bool Gone(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b) => Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override string ToString() => name + " (" + GetType().Name + ")";
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public T GetComponent<T>() where T : Component => go.GetComponent<T>();
        public T[] GetComponents<T>() where T : Component => go.comps.OfType<T>().ToArray();
        public T[] GetComponentsInChildren<T>() where T : Component => go.InChildren<T>().ToArray();
        public Animation animation => GetComponent<Animation>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Renderer renderer => GetComponent<Renderer>();
        public Camera camera => GetComponent<Camera>();
        public GUITexture guiTexture => GetComponent<GUITexture>();
        // Called once when the engine adds the component (an editor-style reset of its values).
        internal virtual void Added() { }
    }

    public class Behaviour : Component
    {
        internal bool on = true, awoken, started, lit;
        public bool enabled
        {
            get => on;
            set
            {
                on = value;
                // Disabling only marks the behaviour unlit, and no OnDisable is sent. Unity calls
                // OnDisable when an enabled behaviour is switched off.
                if (!value) lit = false;
                else if (awoken && UnityPlayer.IsLive(go) && go.activeInHierarchy) UnityPlayer.Activate(this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => UnityPlayer.AddInvoke(this, methodName, time);
        public Coroutine StartCoroutine(IEnumerator routine) => UnityPlayer.StartRoutine(this, routine);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        internal bool activeSelf = true, placeholder, asset, kept;
        internal int depth;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { go = this };
            comps.Add(transform);
            UnityPlayer.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public int layer { get; set; }
        internal GameObject Root { get { var t = transform; while (t.parentT != null) t = t.parentT; return t.go; } }
        internal bool activeInHierarchy => activeSelf && (transform.parentT == null || transform.parentT.go.activeInHierarchy);

        public bool active
        {
            get => activeInHierarchy;
            set => UnityPlayer.ChangeActive(this, () => activeSelf = value);
        }
        public void SetActiveRecursively(bool state) => UnityPlayer.ChangeActive(this, () => { foreach (var g in Tree()) g.activeSelf = state; });

        // Placeholders answer a lookup of a missing concrete component by adding it.
        internal Component Get(Type t, bool add)
        {
            foreach (var c in comps) if (t.IsInstanceOfType(c)) return c;
            return add && placeholder && !t.IsAbstract && typeof(Component).IsAssignableFrom(t) ? UnityPlayer.AddTo(this, t) : null;
        }
        /// <summary>
        /// On a placeholder, a missing concrete component is added and returned. Unity returns null
        /// instead.
        /// </summary>
        public T GetComponent<T>() where T : Component => (T)Get(typeof(T), true);
        public Component GetComponent(string type) { var t = UnityPlayer.TypeByName(type); return t == null ? null : Get(t, true); }
        public T AddComponent<T>() where T : Component => (T)UnityPlayer.AddTo(this, typeof(T));
        public T GetComponentInChildren<T>() where T : Component => InChildren<T>().FirstOrDefault();
        internal IEnumerable<T> InChildren<T>() => Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.comps.OfType<T>());
        internal IEnumerable<GameObject> Tree() { yield return this; foreach (var c in transform.children.ToList()) foreach (var g in c.go.Tree()) yield return g; }

        public static GameObject Find(string name) => UnityPlayer.FindActive(name);

        // Calls the method on every component that has it (the Android bridge and the host use this).
        public void SendMessage(string methodName, object value = null)
        {
            bool any = false;
            // Any component with the method receives it. A missing receiver is only logged,
            // whereas Unity reports it as an error by default.
            foreach (var c in comps.ToList()) any |= UnityPlayer.Send(c, methodName, value == null ? new object[0] : new[] { value });
            if (!any) Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
        }
    }

    public class Transform : Component
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 lp, ls = Vector3.one;
        internal Quaternion lr = Quaternion.identity;

        public Vector3 localPosition { get => lp; set => lp = value; }
        public Vector3 localScale { get => ls; set => ls = value; }
        public Vector3 localEulerAngles { get => lr.eulerAngles; set => lr = Quaternion.Euler(value); }
        public Vector3 position
        {
            get => parentT == null ? lp : parentT.TransformPoint(lp);
            set => lp = parentT == null ? value : parentT.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => parentT == null ? lr : Quaternion.Mul(parentT.rotation, lr);
            set => lr = parentT == null ? value : Quaternion.Mul(Quaternion.Inverse(parentT.rotation), value);
        }
        internal Vector3 lossyScale => parentT == null ? ls : Vector3.Scale(parentT.lossyScale, ls);
        public Transform parent { get => parentT; set => UnityPlayer.Reparent(this, value); }
        public Vector3 forward => Quaternion.Rotate(rotation, new Vector3(0, 0, 1));
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public Matrix4x4 worldToLocalMatrix => Matrix4x4.Of(InverseTransformPoint);

        internal Vector3 TransformPoint(Vector3 p)
        {
            var v = lp + Quaternion.Rotate(lr, Vector3.Scale(ls, p));
            return parentT == null ? v : parentT.TransformPoint(v);
        }
        internal Vector3 InverseTransformPoint(Vector3 w)
        {
            var v = parentT == null ? w : parentT.InverseTransformPoint(w);
            return Vector3.Unscale(Quaternion.Rotate(Quaternion.Inverse(lr), v - lp), ls);
        }

        public void LookAt(Vector3 worldPosition)
        {
            var d = worldPosition - position;
            if (d.magnitude > 1e-6f) rotation = Quaternion.LookRotation(d);
        }

        // "a/b" walks down the children; a placeholder makes up the missing ones.
        public Transform Find(string name)
        {
            var t = this;
            foreach (var part in name.Split('/'))
            {
                var next = t.children.FirstOrDefault(c => c.go.name == part);
                if (next == null)
                {
                    if (!t.go.placeholder) return null;
                    next = UnityPlayer.Placeholder(part, t.go.depth, t).transform;
                }
                t = next;
            }
            return t;
        }
        public Transform FindChild(string name) => Find(name);
    }

    public class YieldInstruction { }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    /// <summary>
    /// This holds nothing. A routine that yields one resumes on the next frame as if it had yielded
    /// null, while the routine that was started runs on its own. Unity waits for the yielded
    /// coroutine to finish.
    /// </summary>
    public sealed class Coroutine : YieldInstruction { }
    public class AsyncOperation : YieldInstruction { }

    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type type;
        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }
}
