// Stand-in for the Unity player (headless): the scene table and its editor-style wiring, the frame loop, input, and the API the host drives it through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.Headless
{
    public class SceneSpec
    {
        internal readonly int index;
        internal readonly Type[] scripts;
        readonly List<(Type owner, string field, string kind, object arg)> entries = new List<(Type, string, string, object)>();

        public SceneSpec(int index, params Type[] scripts) { this.index = index; this.scripts = scripts; }
        // Length of a wired array field.
        public SceneSpec Array(Type owner, string field, int length) => Add(owner, field, "length", length);
        // That placeholder starts inactive.
        public SceneSpec Hidden(Type owner, string field) => Add(owner, field, "hidden", true);
        // Element i of an array field (or the field itself, i = 0) is this prefab asset.
        public SceneSpec Prefab(Type owner, string field, Func<int, GameObject> build) => Add(owner, field, "prefab", build);
        // The field refers to the owner's own object (as when a script and the component it drives share one object).
        public SceneSpec Self(Type owner, string field) => Add(owner, field, "self", true);
        // The field refers to the object of the scene's script of that type (its GameObject, Transform or the component asked for).
        public SceneSpec Ref(Type owner, string field, Type script) => Add(owner, field, "ref", script);
        // The field's placeholder also carries these components (scripts that sit on that object in the real scene).
        public SceneSpec With(Type owner, string field, params Type[] components) => Add(owner, field, "with", components);
        // Where the field's placeholder sits in its owner (field null: where the owner's own object sits in the world).
        public SceneSpec At(Type owner, string field, float x, float y, float z) => Add(owner, field, "at", new Vector3(x, y, z));
        // Runs once the scene is made and wired, before anything wakes: what the editor sets up that no field says (an inspector event).
        public SceneSpec Then(Action built) { this.built += built; return this; }
        internal Action built;

        SceneSpec Add(Type owner, string field, string kind, object arg) { entries.Add((owner, field, kind, arg)); return this; }
        // The last entry of that kind for the field, declared on the owner's type or a base of it.
        internal object Arg(Type owner, string field, string kind) =>
            entries.LastOrDefault(e => e.field == field && e.kind == kind && e.owner.IsAssignableFrom(owner)).arg;
    }

    public static class UnityPlayer
    {
        internal const float Step = 1f / 30;
        const int WireDepth = 2;
        static readonly Assembly engine = typeof(Object).Assembly;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        static readonly Dictionary<int, SceneSpec> scenes = new Dictionary<int, SceneSpec>();
        static readonly List<Component> scripts = new List<Component>();
        static SceneSpec current;
        static bool building;
        static readonly List<(MonoBehaviour target, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly HashSet<(SphereCollider, SphereCollider)> touching = new HashSet<(SphereCollider, SphereCollider)>();
        static readonly Queue<(int kind, float x, float y)> mouse = new Queue<(int, float, float)>();
        static readonly List<KeyCode> keys = new List<KeyCode>();
        internal static int pendingLoad = -1;
        internal static bool quitPending;
        static int seed;

        // ---- host API ----

        public static void AddScene(SceneSpec spec) => scenes[spec.index] = spec;

        // A prefab asset: no lifecycle until it is instantiated.
        public static GameObject Asset(string name, params Type[] components)
        {
            var go = new GameObject(name) { asset = true, placeholder = true, depth = 1 };
            foreach (var t in components) if (t != typeof(Transform)) AddTo(go, t);
            return go;
        }

        public static void Boot(int scene)
        {
            foreach (var o in objects) o.destroyed = true;
            foreach (var c in components) c.destroyed = true;
            objects.Clear(); components.Clear(); scripts.Clear(); invokes.Clear(); routines.Clear(); doomed.Clear(); touching.Clear();
            mouse.Clear(); keys.Clear();
            pendingLoad = -1; quitPending = false; QuitRequested = false;
            Time.Reset(); Input.Reset(); Loom.Clear(); Resources.Clear(); PlayerPrefs.Reset(); DG.Tweening.DOTween.active.Clear();
            UICamera.hoveredObject = null; UITweener.current = null; AndroidDevice.Calls.Clear();
            Random.rng = new System.Random(seed);
            Load(scene);
        }

        public static void Frame()
        {
            Time.Advance();
            ApplyInput();
            Loom.Drain();
            var live = components.OfType<Behaviour>().ToList();
            foreach (var b in live) if (Runs(b) && !b.started) Begin(b);
            foreach (var b in live) if (Runs(b)) { if (!b.started) Begin(b); if (Runs(b)) Send(b, "Update"); }
            StepRoutines(false);
            StepInvokes();
            DG.Tweening.DOTween.Step(Time.deltaTime);
            foreach (var b in live) if (Runs(b) && b.started) Send(b, "LateUpdate");
            Triggers();
            StepRoutines(true);
            foreach (var o in doomed.ToList()) DestroyNow(o);
            doomed.Clear();
            if (pendingLoad >= 0) { int l = pendingLoad; pendingLoad = -1; Load(l); }
            if (quitPending)
            {
                quitPending = false;
                foreach (var b in components.OfType<MonoBehaviour>().ToList()) if (IsLive(b.go) && b.go.activeInHierarchy) Send(b, "OnApplicationQuit");
                QuitRequested = true;
            }
        }

        // Unscaled: counts real time, so it also advances while timeScale is 0.
        public static void Run(float seconds)
        {
            double end = Time.real + seconds - Step / 2;
            while (Time.real < end && !QuitRequested) Frame();
        }

        public static bool QuitRequested { get; private set; }
        public static void Press(float x, float y) => mouse.Enqueue((1, x, y));
        public static void Drag(float x, float y) => mouse.Enqueue((0, x, y));
        public static void Release(float x, float y) => mouse.Enqueue((2, x, y));
        public static void KeyUp(KeyCode key) => keys.Add(key);
        public static int Seed { set { seed = value; Random.rng = new System.Random(value); } }

        public static bool Click(string nameOrPath, int nth = 1)
        {
            var go = FindActive(nameOrPath, nth);
            if (go == null) return false;
            UICamera.hoveredObject = go;
            try { foreach (var c in go.comps.ToList()) Send(c, "OnClick"); }
            finally { UICamera.hoveredObject = null; }
            return true;
        }

        // The nth active object by name, or by path ("a/b/c" matched against the end of the hierarchy path).
        public static GameObject FindActive(string nameOrPath, int nth = 1) =>
            Hierarchy().Where(g => nameOrPath.Contains("/") ? ("/" + Path(g)).EndsWith("/" + nameOrPath) : g.name == nameOrPath).Skip(nth - 1).FirstOrDefault();

        public static IEnumerable<string> Screen()
        {
            foreach (var g in Hierarchy())
                foreach (var c in g.comps)
                {
                    if (c is UILabel l && l.enabled) yield return Path(g) + " \"" + (l.text ?? "").Replace("\n", "\\n") + "\"";
                    else if (c is UISprite s && s.enabled) yield return Path(g) + " [" + s.spriteName + "]" + (s.fillAmount < 1 ? " fill " + s.fillAmount.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) : "");
                    else if (c is AudioSource a && a.isPlaying) yield return Path(g) + " playing " + a.clip.name;
                }
        }

        // ---- objects ----

        internal static bool IsLive(GameObject go) => !ReferenceEquals(go, null) && !go.destroyed && !go.Root.asset;
        static bool Runs(Behaviour b) => !b.destroyed && b.on && b.awoken && IsLive(b.go) && b.go.activeInHierarchy;
        static void Begin(Behaviour b)
        {
            b.started = true;
            var m = Method(b.GetType(), "Start", 0);
            if (m != null && typeof(IEnumerator).IsAssignableFrom(m.ReturnType) && b is MonoBehaviour mb) StartRoutine(mb, (IEnumerator)Call(b, m, new object[0]));
            else if (m != null) Call(b, m, new object[0]);
        }

        static IEnumerable<GameObject> Hierarchy() =>
            objects.Where(o => o.transform.parentT == null && IsLive(o)).ToList().SelectMany(r => r.Tree()).Where(g => g.activeInHierarchy);
        static string Path(GameObject g) => g.transform.parentT == null ? g.name : Path(g.transform.parentT.go) + "/" + g.name;

        internal static GameObject Placeholder(string name, int depth, Transform parent)
        {
            var go = new GameObject(name) { placeholder = true, depth = depth };
            go.transform.parentT = parent;
            parent.children.Add(go.transform);
            return go;
        }

        // Placeholders get the new component's fields wired (down to WireDepth); a live active object wakes it at once.
        internal static Component AddTo(GameObject go, Type t, bool wire = true)
        {
            foreach (RequireComponent r in t.GetCustomAttributes(typeof(RequireComponent), true))
                if (go.Get(r.type, false) == null) AddTo(go, r.type, wire);
            var c = (Component)Activator.CreateInstance(t, true);
            c.go = go;
            go.comps.Add(c);
            components.Add(c);
            c.Added();
            if (wire && go.placeholder && go.depth < WireDepth) Wire(c, go.depth);
            // Deeper down only the table's prefabs are filled in (a coin effect's coin, say).
            else if (wire && go.placeholder && current != null && t.Assembly != engine)
                foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
                    if (f.FieldType == typeof(GameObject) && f.GetValue(c) == null && current.Arg(t, f.Name, "prefab") is Func<int, GameObject> build) f.SetValue(c, build(0));
            if (!building && c is Behaviour b && IsLive(go) && go.activeInHierarchy) Activate(b);
            return c;
        }

        // Wakes whatever the change makes active: Awake once, then OnEnable for enabled behaviours.
        internal static void ChangeActive(GameObject root, Action change)
        {
            var tree = root.Tree().ToList();
            var was = tree.Select(g => IsLive(g) && g.activeInHierarchy).ToList();
            change();
            for (int i = 0; i < tree.Count; i++)
            {
                bool now = IsLive(tree[i]) && tree[i].activeInHierarchy;
                if (!was[i] && now) ActivateObject(tree[i]);
                else if (was[i] && !now) foreach (var b in tree[i].comps.OfType<Behaviour>()) b.lit = false;
            }
        }
        static void ActivateObject(GameObject g)
        {
            foreach (var b in g.comps.OfType<Behaviour>().ToList()) if (!b.destroyed && g.activeInHierarchy) Activate(b);
        }
        internal static void Activate(Behaviour b)
        {
            if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
            if (b.on && !b.lit && !b.destroyed && b.go.activeInHierarchy) { b.lit = true; Send(b, "OnEnable"); }
        }

        // Keeps the world position, rotation and scale, as Unity 4's transform.parent does.
        internal static void Reparent(Transform t, Transform p)
        {
            if (t.parentT == p) return;
            ChangeActive(t.go, () =>
            {
                Vector3 wp = t.position, ws = t.lossyScale;
                Quaternion wr = t.rotation;
                t.parentT?.children.Remove(t);
                t.parentT = p;
                p?.children.Add(t);
                t.position = wp;
                t.rotation = wr;
                t.ls = p == null ? ws : Vector3.Unscale(ws, p.lossyScale);
            });
        }

        internal static Object Clone(Object original)
        {
            if (ReferenceEquals(original, null)) throw new ArgumentException("The Object you want to instantiate is null.");
            var src = original as GameObject ?? (original as Component)?.go;
            // A non-GameObject asset comes back as a fresh instance of its type that carries only
            // the name. Unity copies the asset's data into the clone.
            if (src == null) { var copy = (Object)Activator.CreateInstance(original.GetType(), true); copy.name = original.name; return copy; }
            var map = new Dictionary<Object, Object>();
            var root = CloneTree(src, map, null);
            root.name = src.name + "(Clone)";
            root.transform.lp = src.transform.position;
            root.transform.lr = src.transform.rotation;
            foreach (var pair in map.ToList()) if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            ChangeActive(root, () => root.asset = false);
            return map[original];
        }
        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, Transform parent)
        {
            var g = new GameObject(src.name) { placeholder = src.placeholder, depth = src.depth, activeSelf = src.activeSelf, layer = src.layer, asset = parent == null };
            map[src] = g;
            map[src.transform] = g.transform;
            g.transform.lp = src.transform.lp; g.transform.lr = src.transform.lr; g.transform.ls = src.transform.ls;
            if (parent != null) { g.transform.parentT = parent; parent.children.Add(g.transform); }
            foreach (var c in src.comps.Where(c => !(c is Transform)))
            {
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.go = g;
                g.comps.Add(n);
                components.Add(n);
                map[c] = n;
            }
            foreach (var child in src.transform.children.ToList()) CloneTree(child.go, map, g.transform);
            return g;
        }
        // Game scripts copy their serialized (public) fields, the stand-in's own components all their plain state;
        // references into the original hierarchy are turned into the clone's counterparts.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour fb) ((Behaviour)to).on = fb.on;
            for (var t = from.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                bool own = t.Assembly == engine;
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var ft = f.FieldType;
                    // Private fields of game scripts are skipped, even those Unity would serialize
                    // through SerializeField, so they keep their defaults in the clone.
                    if (f.IsNotSerialized || f.IsInitOnly || !own && !f.IsPublic || ft.IsInterface || typeof(Delegate).IsAssignableFrom(ft)) continue;
                    var v = f.GetValue(from);
                    if (v is Object o) v = map.TryGetValue(o, out var m) ? m : o;
                    else if (v is System.Array a)
                    {
                        var copy = (System.Array)a.Clone();
                        for (int i = 0; i < copy.Length; i++) if (copy.GetValue(i) is Object e && map.TryGetValue(e, out var me)) copy.SetValue(me, i);
                        v = copy;
                    }
                    else if (v is IList list && ft.IsGenericType)
                    {
                        if (own) continue;
                        var copy = (IList)Activator.CreateInstance(ft);
                        foreach (var e in list) copy.Add(e is Object eo && map.TryGetValue(eo, out var me) ? me : e);
                        v = copy;
                    }
                    else if (v != null && own && !(v is string) && !ft.IsValueType) continue;
                    // For a game script, a field holding a plain class object is assigned as it
                    // is, so the original and the clone share that object. Array elements of that
                    // kind are shared in the same way. Unity gives the clone its own copy of a
                    // serializable class.
                    f.SetValue(to, v);
                }
            }
        }

        internal static void DestroyLater(Object o) { if (!ReferenceEquals(o, null) && !doomed.Contains(o)) doomed.Add(o); }
        internal static void DestroyNow(Object o)
        {
            if (ReferenceEquals(o, null) || o.destroyed) return;
            if (o is GameObject go)
            {
                go.transform.parentT?.children.Remove(go.transform);
                // Only OnDestroy is sent, and only to behaviours that have woken. Unity sends
                // OnDisable first to the enabled ones that are active.
                foreach (var b in go.Tree().SelectMany(g => g.comps.OfType<Behaviour>()).Where(b => b.awoken).ToList()) Send(b, "OnDestroy");
                foreach (var g in go.Tree().ToList())
                {
                    g.destroyed = true;
                    objects.Remove(g);
                    foreach (var c in g.comps) { c.destroyed = true; components.Remove(c); }
                }
            }
            else if (o is Component c)
            {
                // Destroying a Transform is silently ignored here. Unity refuses it with an error.
                if (c is Transform) return;
                if (c is Behaviour b && b.awoken) Send(b, "OnDestroy");
                c.destroyed = true;
                c.go.comps.Remove(c);
                components.Remove(c);
            }
            else o.destroyed = true;
        }

        internal static Type TypeByName(string name)
        {
            if (!typeNames.TryGetValue(name, out var t))
                typeNames[name] = t = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); } })
                    .FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
            return t;
        }
        static readonly Dictionary<string, Type> typeNames = new Dictionary<string, Type>();

        /// <summary>
        /// The camera on the MotionBlur object comes first, then any enabled active camera, and
        /// failing both a new placeholder camera is made. Unity's Camera.main takes the first
        /// enabled camera tagged MainCamera and gives null when there is none.
        /// </summary>
        internal static Camera MainCamera()
        {
            var blur = components.OfType<Flan.MotionBlur>().FirstOrDefault(b => IsLive(b.go) && b.go.activeInHierarchy);
            var cam = blur == null ? null : (Camera)blur.go.Get(typeof(Camera), true);
            cam = cam ?? components.OfType<Camera>().FirstOrDefault(c => c.on && IsLive(c.go) && c.go.activeInHierarchy);
            return cam ?? (Camera)AddTo(new GameObject("Main Camera") { placeholder = true }, typeof(Camera));
        }

        // ---- scenes and wiring ----

        static void Load(int index)
        {
            Application.loadedLevel = index;
            foreach (var r in objects.Where(o => o.transform.parentT == null && IsLive(o) && !o.kept).ToList()) DestroyNow(r);
            // An index missing from the table still loads, as an empty scene. Unity reports an
            // error and loads nothing.
            if (!scenes.TryGetValue(index, out current)) { Debug.Log("No scene " + index + " in the table"); current = new SceneSpec(index); }
            var made = new List<GameObject>();
            building = true; // all objects are made and wired before any wakes
            try
            {
                var fresh = new List<Component>();
                foreach (var t in current.scripts)
                {
                    var go = new GameObject(t.Name) { placeholder = true };
                    made.Add(go);
                    var c = AddTo(go, t, false);
                    if (current.Arg(t, null, "at") is Vector3 p) go.transform.position = p;
                    scripts.Add(c);
                    fresh.Add(c);
                }
                foreach (var c in fresh) Wire(c, 0);
                current.built?.Invoke();
            }
            finally { building = false; }
            foreach (var g in made.SelectMany(m => m.Tree()).ToList()) if (IsLive(g) && g.activeInHierarchy) ActivateObject(g);
        }

        // Fills the null public fields the way the editor would have: scene scripts by type, else blank placeholders.
        // [HideInInspector] fields cannot be set in the editor, so they stay null.
        static void Wire(Component c, int depth)
        {
            var type = c.GetType();
            if (type.Assembly == engine) return;
            foreach (var f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                var ft = f.FieldType;
                if (f.IsInitOnly || ft.IsValueType || f.IsDefined(typeof(HideInInspector), true) || f.GetValue(c) != null) continue;
                if (ft.IsArray && ft.GetArrayRank() == 1 && Serialized(ft.GetElementType()))
                {
                    var et = ft.GetElementType();
                    var arr = System.Array.CreateInstance(et, (int?)current?.Arg(type, f.Name, "length") ?? 0);
                    if (typeof(Object).IsAssignableFrom(et)) for (int i = 0; i < arr.Length; i++) arr.SetValue(Make(c, f.Name, et, f.Name + i, i, depth), i);
                    f.SetValue(c, arr);
                }
                else if (typeof(Object).IsAssignableFrom(ft))
                {
                    var found = ft.Assembly == engine || current?.Arg(type, f.Name, "self") != null ? null
                        : scripts.AsEnumerable().Reverse().FirstOrDefault(s => !s.destroyed && ft.IsInstanceOfType(s));
                    f.SetValue(c, found ?? Make(c, f.Name, ft, f.Name, 0, depth));
                    // A scene script behind a hidden field (a panel or dialog) starts inactive too.
                    if (building && found != null && current?.Arg(type, f.Name, "hidden") != null) found.go.activeSelf = false;
                }
                else if (ft == typeof(AnimationCurve)) f.SetValue(c, new AnimationCurve());
            }
        }
        static bool Serialized(Type t) => typeof(Object).IsAssignableFrom(t) || t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType && t.Assembly == engine;

        static Object Make(Component owner, string field, Type type, string name, int i, int depth)
        {
            var ot = owner.GetType();
            Func<GameObject, Object> pick = g => type == typeof(GameObject) ? g : type == typeof(Transform) ? g.transform : g.Get(type, true);
            var build = (Func<int, GameObject>)current?.Arg(ot, field, "prefab");
            if (build != null) { var p = build(i); return p == null ? null : pick(p); }
            if (current?.Arg(ot, field, "self") != null) return pick(owner.go);
            var to = (Type)current?.Arg(ot, field, "ref");
            var target = to == null ? null : scripts.AsEnumerable().Reverse().FirstOrDefault(s => !s.destroyed && to.IsInstanceOfType(s));
            if (target != null) return pick(target.go);
            if (type.IsAbstract) return null;
            if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
            {
                var asset = (Object)Activator.CreateInstance(type, true);
                asset.name = name;
                return asset;
            }
            var go = Placeholder(name, depth + 1, owner.transform);
            if (current?.Arg(ot, field, "hidden") != null) go.activeSelf = false;
            if (current?.Arg(ot, field, "at") is Vector3 at) go.transform.localPosition = at;
            var made = pick(go);
            foreach (var t in (Type[])current?.Arg(ot, field, "with") ?? new Type[0]) go.Get(t, true);
            return made;
        }

        // ---- messages ----

        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static MethodInfo Method(Type type, string name, int args)
        {
            if (methods.TryGetValue((type, name, args), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
            {
                var ms = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(x => x.Name == name).ToList();
                m = ms.FirstOrDefault(x => x.GetParameters().Length == args) ?? ms.FirstOrDefault(x => x.GetParameters().Length == 0);
            }
            return methods[(type, name, args)] = m;
        }

        // Calls a message method (private or inherited) if the component has it; exceptions are logged, as Unity does.
        internal static bool Send(Component c, string name, params object[] args)
        {
            var m = Method(c.GetType(), name, args.Length);
            if (m == null) return false;
            Call(c, m, args);
            return true;
        }
        static object Call(Component c, MethodInfo m, object[] args)
        {
            // Text typed to the host's send reaches a number parameter as that number.
            var ps = m.GetParameters();
            for (int i = 0; i < ps.Length && i < args.Length; i++) if (args[i] is string s && ps[i].ParameterType.IsPrimitive) args[i] = Convert.ChangeType(s, ps[i].ParameterType, System.Globalization.CultureInfo.InvariantCulture);
            try { return m.Invoke(c, ps.Length == 0 ? null : args); }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
            return null;
        }
        internal static void LogException(Exception e) => Console.WriteLine("Exception: " + e);

        internal static void AddInvoke(MonoBehaviour b, string method, float delay) => invokes.Add((b, method, Time.now + delay));
        static void StepInvokes()
        {
            foreach (var inv in invokes.Where(v => v.at <= Time.now).OrderBy(v => v.at).ToList())
            {
                invokes.Remove(inv);
                if (!inv.target.destroyed && !Send(inv.target, inv.method)) Debug.Log("Trying to Invoke method: " + inv.target.GetType().Name + "." + inv.method + " couldn't be called.");
            }
        }

        class Routine { public MonoBehaviour owner; public Stack<IEnumerator> stack = new Stack<IEnumerator>(); public bool atEnd, done; public int frame; }
        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator e)
        {
            var r = new Routine { owner = owner };
            r.stack.Push(e);
            Resume(r);
            if (!r.done) routines.Add(r);
            return new Coroutine();
        }
        static void Resume(Routine r)
        {
            r.frame = Time.frameCount;
            while (true)
            {
                var top = r.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { LogException(e); r.done = true; return; }
                if (!more) { r.stack.Pop(); if (r.stack.Count == 0) { r.done = true; return; } continue; }
                if (top.Current is IEnumerator nested) { r.stack.Push(nested); continue; }
                r.atEnd = top.Current is WaitForEndOfFrame;
                return;
            }
        }
        // yield return null resumes after the next frame's Update; WaitForEndOfFrame at the end of this frame.
        static void StepRoutines(bool endOfFrame)
        {
            foreach (var r in routines.ToList())
            {
                if (r.done) continue;
                if (r.owner.destroyed || !r.owner.go.activeInHierarchy) r.done = true;
                else if (r.atEnd == endOfFrame && (endOfFrame || r.frame != Time.frameCount)) Resume(r);
            }
            routines.RemoveAll(r => r.done);
        }

        // ---- input and physics ----

        // One queued mouse event (press, move or release) per frame, so each is seen by a frame of its own.
        static void ApplyInput()
        {
            Input.down = Input.up = false;
            Input.keysUp.Clear();
            Input.keysUp.UnionWith(keys);
            keys.Clear();
            if (mouse.Count == 0) return;
            var (kind, x, y) = mouse.Dequeue();
            Input.pos = new Vector3(x, y, 0);
            if (kind == 1) Input.held = Input.down = true;
            else if (kind == 2) { Input.held = false; Input.up = true; }
        }

        internal static List<SphereCollider> Spheres() =>
            components.OfType<SphereCollider>().Where(s => IsLive(s.go) && s.go.activeInHierarchy).ToList();

        // OnTriggerEnter once when two spheres start to overlap, to both sides.
        static void Triggers()
        {
            var s = Spheres();
            var now = new HashSet<(SphereCollider, SphereCollider)>();
            // Only SphereColliders are tested. No trigger flag or Rigidbody is checked, and only
            // OnTriggerEnter is ever sent. Unity needs a trigger collider and a Rigidbody, and it
            // also sends OnTriggerStay and OnTriggerExit.
            for (int i = 0; i < s.Count; i++)
                for (int j = i + 1; j < s.Count; j++)
                    if (s[i].go != s[j].go && Vector3.Distance(s[i].transform.position, s[j].transform.position) < s[i].radius + s[j].radius)
                        now.Add((s[i], s[j]));
            var entered = now.Where(p => !touching.Contains(p)).ToList();
            touching.Clear();
            touching.UnionWith(now);
            foreach (var (a, b) in entered)
            {
                if (!a.destroyed && !b.destroyed) foreach (var c in a.go.comps.ToList()) Send(c, "OnTriggerEnter", b);
                if (!a.destroyed && !b.destroyed) foreach (var c in b.go.comps.ToList()) Send(c, "OnTriggerEnter", a);
            }
        }
    }
}
