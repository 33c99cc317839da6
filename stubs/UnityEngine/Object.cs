// Stand-in for the Unity engine (not Unity itself): objects, components and scripts, written from
// what the game's scripts call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        internal virtual bool Gone => false;

        // A destroyed object equals null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.Gone, bNull = b is null || b.Gone;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => ReferenceEquals(this, other);
        public override int GetHashCode() => base.GetHashCode();

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, active = original.active };
            // The first component, the Transform, is skipped because the constructor already made
            // one. Every field of each other component is copied shallowly, private ones included,
            // unlike Unity, which copies only serialized fields.
            foreach (var component in original.components.Skip(1))
            {
                var clone = (Component)component.MemberwiseCopy();
                clone.gameObject = copy;
                if (clone is MonoBehaviour script) script.started = false;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
        public static void Destroy(Object obj) => Destroy(obj, 0);
        // Only whole game objects are destroyed here; the scripts destroy nothing else.
        public static void Destroy(Object obj, float t) => Engine.destroys.Add((obj as GameObject, Time.time + t));
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
        internal object MemberwiseCopy() => MemberwiseClone();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool gone, kept;
        public string tag = "Untagged";
        public bool active = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }
        internal override bool Gone => gone;
        /// <summary>
        /// This only flips the flag and sends no OnEnable or OnDisable, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => active = value;
        public bool CompareTag(string tag) => this.tag == tag;
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.active && o.name == name);

        internal void Kill()
        {
            gone = true;
            Engine.objects.Remove(this);
            Engine.invokes.RemoveAll(i => ReferenceEquals(i.target.gameObject, this));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        internal override bool Gone => gameObject.gone;
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    // Rotation is kept as Euler angles only; no script turns what it moves.
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 eulerAngles;
        public Quaternion rotation { get => new Quaternion { eulerAngles = eulerAngles }; set => eulerAngles = value.eulerAngles; }
        public void Translate(Vector3 translation) => position += translation;
        public void Rotate(Vector3 eulers) => eulerAngles += eulers;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));

        // Calls a script's message (Start, Update, OnTriggerEnter2D, an Invoke), public or private.
        internal void Send(string message, params object[] args) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
    }
}
