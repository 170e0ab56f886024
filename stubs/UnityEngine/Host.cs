// Stand-in of the Unity engine's host loop, not the engine: it steps frames at a fixed delta, runs
// the scripts' Start, FixedUpdate, Update, LateUpdate, OnGUI and coroutines, moves rigidbodies with
// a simple wheel model, reports trigger overlaps, and builds scenes that the host registers by name.
// This class is the one part that is not the engine's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Seconds a frame, before the time scale: the engine's default fixed step.</summary>
        public static float delta = 0.02f;
        public static TextWriter Out = Console.Out;
        public static bool quit;
        public static int frame;
        internal static string levelToLoad;
        internal static List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static List<Coroutine> routines = new List<Coroutine>();
        static List<Object> doomed = new List<Object>();
        static List<MonoBehaviour> starting;
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        const float TorqueToForce = 0.02f, BrakeToForce = 0.05f;

        /// <summary>Empties the world: no objects, scenes, input or time scale left from before.</summary>
        public static void Reset()
        {
            objects.Clear(); scenes.Clear(); routines.Clear(); doomed.Clear(); touching.Clear();
            Physics.ignored.Clear();
            quit = false; frame = 0; levelToLoad = null; starting = null;
            Time.timeScale = 1; AudioListener.volume = 1; Application.loadedLevelName = null;
            Input.held = Input.heldBefore = false;
            Input.mousePosition = Input.mouseBefore = Input.acceleration = Vector3.zero;
            Input.touches = new Touch[0];
        }

        public static void Register(string scene, Action build) => scenes[scene] = build;

        /// <summary>Keeps an object out of the scene: never found, started or updated.</summary>
        public static GameObject Prefab(GameObject go)
        {
            go.prefab = true;
            return go;
        }

        /// <summary>Destroys every object not kept and builds the named scene now.</summary>
        public static void Load(string scene)
        {
            foreach (var go in objects.Where(o => !o.transform.Root.gameObject.kept).ToList())
                Remove(go);
            Application.loadedLevelName = scene;
            scenes[scene]();
        }

        public static IEnumerable<GameObject> Scene => objects.Where(o => o.Live).ToList();

        public static void SetMouse(bool held, float x, float y)
        {
            Input.held = held;
            Input.mousePosition = new Vector3(x, y, 0);
        }

        public static void SetTilt(float y) => Input.acceleration = new Vector3(0, y, 0);

        public static void SetTouches(params Touch[] touches) => Input.touches = touches;

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / delta); i > 0 && !quit; i--)
                Step();
        }

        /// <summary>One frame.</summary>
        public static void Step()
        {
            StartNew();
            // FixedUpdate runs exactly once per Step here, at the fixed delta; Unity runs it zero
            // or more times a frame to keep pace with elapsed time.
            Each(Behaviours(), "FixedUpdate");
            MoveBodies();
            Triggers();
            StartNew();
            // Scripts made after this only start next frame, so one list serves the rest of it.
            var scripts = Behaviours();
            Each(scripts, "Update");
            foreach (var r in routines.ToList())
                if (r.startFrame != frame && Alive(r.owner) && (r.wait -= Time.deltaTime) <= 1e-4f)
                    Resume(r);
            Each(scripts, "LateUpdate");
            Each(scripts, "OnGUI");
            foreach (var o in doomed.ToList())
                if (o is GameObject go) Remove(go);
                else if (o is Component c && !c.destroyed) { c.destroyed = true; c.gameObject.components.Remove(c); }
            doomed.Clear();
            routines.RemoveAll(r => !Alive(r.owner));
            if (levelToLoad != null)
            {
                string scene = levelToLoad;
                levelToLoad = null;
                Load(scene);
            }
            Input.heldBefore = Input.held;
            Input.mouseBefore = Input.mousePosition;
            frame++;
        }

        static bool Alive(Component c) => !c.destroyed && c.gameObject.Live;

        static List<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.Live).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        static void Each(List<MonoBehaviour> scripts, string method)
        {
            foreach (var b in scripts)
                if (b.started && b.enabled && Alive(b)) Call(b, method);
        }

        /// <summary>Start, once, before a script's first Update; objects made during a Start start next.</summary>
        static void StartNew()
        {
            starting = Behaviours().Where(b => !b.started && b.enabled).ToList();
            while (starting.Count > 0)
            {
                var b = starting[0];
                starting.RemoveAt(0);
                if (b.started || !Alive(b)) continue;
                b.started = true;
                Call(b, "Start");
            }
            starting = null;
        }

        /// <summary>Calls a script's method by name, whatever its access; true when it has one.</summary>
        internal static bool Call(MonoBehaviour b, string name, params object[] args)
        {
            var key = (b.GetType(), name + args.Length);
            if (!methods.TryGetValue(key, out var m))
            {
                for (var t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
                methods[key] = m;
            }
            if (m == null) return false;
            object result;
            try { result = m.Invoke(b, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            if (result is IEnumerator routine) StartCoroutine(b, routine);
            return true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var r = new Coroutine { owner = owner, routine = routine, startFrame = frame };
            routines.Add(r);
            Resume(r);
            return r;
        }

        static void Resume(Coroutine r)
        {
            if (!r.routine.MoveNext()) routines.Remove(r);
            else r.wait = r.routine.Current is WaitForSeconds w ? w.seconds : 0;
        }

        internal static void Destroy(Object o)
        {
            if (o) doomed.Add(o);
        }

        static void Remove(GameObject go)
        {
            foreach (var t in go.transform.Hierarchy().ToList())
            {
                t.gameObject.destroyed = true;
                foreach (var c in t.gameObject.components) c.destroyed = true;
                objects.Remove(t.gameObject);
            }
            go.transform.parent?.children.Remove(go.transform);
        }

        /// <summary>Copies a whole hierarchy with its components, named Name(Clone); each reference that
        /// a copied script holds to a part of the original points at the copy's own part.</summary>
        internal static Object Clone(Object original)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var copy = Copy(source.transform, null, map).gameObject;
            copy.name = source.name + "(Clone)";
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            var made = map.Values.OfType<MonoBehaviour>().ToList();
            foreach (var b in made)
                for (var t = b.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(b) is Object o && map.TryGetValue(o, out var mine)) f.SetValue(b, mine);
                        else if (f.GetValue(b) is Object[] list && list.Any(x => x is object && map.ContainsKey(x)))
                        {
                            var renewed = (Object[])list.Clone();
                            for (int i = 0; i < renewed.Length; i++)
                                if (renewed[i] is object && map.TryGetValue(renewed[i], out var part)) renewed[i] = part;
                            f.SetValue(b, renewed);
                        }
            starting?.InsertRange(0, made);
            return original is GameObject ? copy : map[original];
        }

        static Transform Copy(Transform source, Transform parent, Dictionary<Object, Object> map)
        {
            var from = source.gameObject;
            var go = new GameObject(from.name) { tag = from.tag, layer = from.layer };
            map[from] = go;
            if (parent != null)
            {
                go.transform.parent = parent;
                go.transform.localPosition = source.localPosition;
                go.transform.localRotation = source.localRotation;
            }
            go.transform.localScale = source.localScale;
            foreach (var c in from.components)
                map[c] = c.CopyFor(go);
            foreach (var child in source.children)
                Copy(child, go.transform, map);
            return go.transform;
        }

        /// <summary>Each step a rigidbody moves by its velocity. The wheels under it push it along
        /// their forward by their motor torque, hold it by their brake torque, and, rolling without
        /// slip, turn its travel to their mean heading.</summary>
        static void MoveBodies()
        {
            float dt = Time.deltaTime;
            foreach (var body in objects.Where(o => o.Live).Select(o => o.rigidbody).Where(b => b).ToList())
            {
                var wheels = body.transform.Hierarchy().Select(t => t.gameObject.GetComponent<WheelCollider>()).Where(w => w).ToList();
                if (wheels.Count > 0)
                {
                    Vector3 push = Vector3.zero, heading = Vector3.zero;
                    float brake = 0;
                    foreach (var w in wheels)
                    {
                        Vector3 f = w.transform.forward;
                        push += f * w.motorTorque;
                        heading += new Vector3(f.x, 0, f.z);
                        brake += w.brakeTorque;
                    }
                    // This is not Unity's WheelCollider physics: there is no suspension, tyre
                    // friction or gravity. Torque and brake change speed by fixed factors, and the
                    // travel is turned straight onto the wheels' mean heading.
                    Vector3 v = body.velocity + push * (TorqueToForce / body.mass * dt);
                    float speed = v.magnitude, slowed = Math.Max(0, speed - brake * BrakeToForce / body.mass * dt);
                    if (speed > 0) v = v * (slowed / speed);
                    Vector3 dir = heading.normalized;
                    body.velocity = dir * Vector3.Dot(v, dir) + new Vector3(0, v.y, 0);
                }
                body.transform.position += body.velocity * dt;
            }
        }

        static Rigidbody BodyOf(Transform t) => t == null ? null : t.gameObject.rigidbody ?? BodyOf(t.parent);

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 d = a.transform.position + a.center - b.transform.position - b.center;
            Vector3 s = (a.size + b.size) / 2;
            // The boxes are axis-aligned and ignore rotation and scale, unlike Unity's
            // BoxCollider, which turns and scales with its transform.
            return Math.Abs(d.x) <= s.x && Math.Abs(d.y) <= s.y && Math.Abs(d.z) <= s.z;
        }

        /// <summary>Where a rigidbody's box and a trigger's box overlap, OnTriggerEnter, Stay and Exit
        /// reach the scripts of both objects, except between layers set apart.</summary>
        static void Triggers()
        {
            var boxes = objects.Where(o => o.Live).SelectMany(o => o.components).OfType<Collider>()
                .Where(c => !(c is WheelCollider) && !c.destroyed).Select(c => (c, body: BodyOf(c.transform))).ToList();
            var now = new HashSet<(Collider, Collider)>();
            var events = new List<(string, Collider, Collider)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    var (a, ra) = boxes[i];
                    var (b, rb) = boxes[j];
                    int l1 = Math.Min(a.gameObject.layer, b.gameObject.layer), l2 = Math.Max(a.gameObject.layer, b.gameObject.layer);
                    if (!(a.isTrigger || b.isTrigger) || (ra == null && rb == null) || ra == rb
                        || Physics.ignored.Contains((l1, l2)))
                        continue;
                    bool was = touching.Contains((a, b));
                    if (Overlap(a, b))
                    {
                        now.Add((a, b));
                        events.Add((was ? "OnTriggerStay" : "OnTriggerEnter", a, b));
                    }
                    else if (was) events.Add(("OnTriggerExit", a, b));
                }
            touching = now;
            foreach (var (message, a, b) in events)
            {
                Tell(a, message, b);
                Tell(b, message, a);
            }
        }

        static void Tell(Collider to, string message, Collider other)
        {
            if (!to.gameObject.destroyed)
                foreach (var s in to.gameObject.components.OfType<MonoBehaviour>().ToList())
                    if (s.started && Alive(s)) Call(s, message, other);
        }
    }
}
