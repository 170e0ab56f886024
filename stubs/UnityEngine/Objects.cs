// Stand-in of the Unity engine, not the engine: objects, components, transforms and script life,
// with the members that the game's scripts call. The host loop in Host.cs runs them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float wait;
        internal int startFrame;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    /// <summary>Base of every engine object; once destroyed it equals null and tests false.</summary>
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        static bool IsNull(Object o) => (object)o == null || o.destroyed;

        public static implicit operator bool(Object o) => !IsNull(o);

        public static bool operator ==(Object a, Object b) =>
            IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);

        public override int GetHashCode() => base.GetHashCode();

        public static Object Instantiate(Object original) => Host.Clone(original);

        public static void Destroy(Object obj) => Host.Destroy(obj);

        public static void DontDestroyOnLoad(Object target)
        {
            // A child's call marks the root of its hierarchy as kept, whereas Unity keeps only
            // root objects and only warns when given a child; a null or destroyed target is passed
            // over without a word.
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go) go.transform.Root.gameObject.kept = true;
        }

        public override string ToString() => name;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool prefab, kept;
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Host.objects.Add(this);
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        /// <summary>In the scene: not destroyed and not part of a prefab.</summary>
        internal bool Live => !destroyed && !transform.Root.gameObject.prefab;

        /// <summary>
        /// The new component is attached without any message being run on it, whereas Unity runs
        /// Awake inside AddComponent.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            Attach(c);
            return c;
        }

        public Component GetComponent(Type type) => components.Find(c => !c.destroyed && type.IsInstanceOfType(c));

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Collider collider => GetComponent<Collider>();
        public Renderer renderer => GetComponent<Renderer>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();
        public GUIText guiText => GetComponent<GUIText>();
        public GUITexture guiTexture => GetComponent<GUITexture>();

        /// <summary>Calls the named method on every script of this object; an IEnumerator result runs
        /// as a coroutine.</summary>
        public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour b && !b.destroyed)
                    received |= Host.Call(b, methodName);
            // A missing receiver throws MissingMethodException here, whereas Unity only logs an
            // error and goes on.
            if (!received && options == SendMessageOptions.RequireReceiver)
                throw new MissingMethodException("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>Finds a live scene object by name, children included.</summary>
        public static GameObject Find(string name) => Host.objects.Find(o => o.name == name && o.Live);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public Rigidbody rigidbody => gameObject.rigidbody;
        public Collider collider => gameObject.collider;
        public Renderer renderer => gameObject.renderer;
        public AudioSource audio => gameObject.audio;
        public Animation animation => gameObject.animation;
        public GUIText guiText => gameObject.guiText;
        public GUITexture guiTexture => gameObject.guiTexture;

        public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
            gameObject.SendMessage(methodName, options);

        /// <summary>A copy for a cloned object; parts that each copy must own are renewed here.</summary>
        internal virtual Component CopyFor(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            owner.Attach(c);
            return c;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// This is a plain field, so changing it runs no OnEnable or OnDisable, which Unity runs
        /// when a behaviour's enabled state changes.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

        public static void print(object message) => Host.Out.WriteLine(message);

        internal override Component CopyFor(GameObject owner)
        {
            var c = (MonoBehaviour)base.CopyFor(owner);
            c.started = false;
            return c;
        }
    }

    /// <summary>Place, turn and parent of an object; scale is kept but not applied.</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        Quaternion localTurn = Quaternion.identity;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        public Quaternion localRotation { get => localTurn; set => localTurn = value.Normalized(); }

        internal Transform Root => parentTransform ? parentTransform.Root : this;

        /// <summary>Re-parenting keeps the world position and rotation.</summary>
        public Transform parent
        {
            get => parentTransform ? parentTransform : null;
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public Vector3 position
        {
            get => parentTransform ? parentTransform.TransformPoint(localPosition) : localPosition;
            set => localPosition = parentTransform ? parentTransform.InverseTransformPoint(value) : value;
        }

        public Quaternion rotation
        {
            get => parentTransform ? parentTransform.rotation * localTurn : localTurn;
            set => localTurn = (parentTransform ? Quaternion.Inverse(parentTransform.rotation) * value.Normalized() : value).Normalized();
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 up => rotation * Vector3.up;
        public Vector3 forward => rotation * Vector3.forward;

        public Vector3 TransformPoint(Vector3 point) => position + rotation * point;

        public Vector3 InverseTransformPoint(Vector3 point) => Quaternion.Inverse(rotation) * (point - position);

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(Vector3 translation) => position += rotation * translation;

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            if (d.sqrMagnitude < 1e-10f) return;
            float yaw = (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI);
            float pitch = (float)(-Math.Asin(d.y / d.magnitude) * 180 / Math.PI);
            rotation = Quaternion.Euler(pitch, yaw, 0);
        }

        internal IEnumerable<Transform> Hierarchy()
        {
            yield return this;
            foreach (var child in children.ToArray())
                foreach (var t in child.Hierarchy())
                    yield return t;
        }

        internal override Component CopyFor(GameObject owner) => owner.transform;
    }
}
