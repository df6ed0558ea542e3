// A stand-in for the Unity engine: the objects of a scene, their components and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object other && this == other;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Takes obj and its children out of the scene at the end of the frame, t seconds from now.</summary>
        public static void Destroy(GameObject obj, float t = 0f) => Engine.destroys.Add((obj, Engine.clock + t));

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {
            GameObject copy = original.Copy(position - original.transform.position);
            copy.name += "(Clone)";
            copy.transform.rotation = rotation;
            copy.transform.parent = parent;
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void print(object message) => Console.WriteLine(message);

        /// <summary>Runs routine up to its first yield; Engine resumes it in later frames.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.clock + time));

        /// <summary>Calls the message by name, whatever its access, as Unity does; an exception is printed.</summary>
        internal void Call(string message, object arg = null)
        {
            if (!methods.TryGetValue((GetType(), message), out MethodInfo method))
            {
                methods[(GetType(), message)] = method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            try
            {
                method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }

    public sealed class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public Transform transform { get; }
        bool activeSelf = true;
        internal readonly List<Component> components = new List<Component>();
        readonly bool inScene;

        public GameObject(string name) : this(name, true)
        {
        }

        /// <summary>An object out of the scene is an asset such as a prefab: it gets no messages and Find doesn't see it.</summary>
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool active { get => activeSelf; set => activeSelf = value; }
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>In the scene, not destroyed, and active with all its parents.</summary>
        internal bool live => !destroyed && activeSelf && (transform.parent == null ? inScene : transform.parent.gameObject.live);
        internal bool sceneRoot => inScene && transform.parent == null;

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour && live)
            {
                Engine.Awake(behaviour);
            }
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// A name is matched whole, so one containing '/' finds only an object of that literal
        /// name, whereas Unity reads it as a path down the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.live && o.name == name);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.live && o.tag == tag).ToArray();

        /// <summary>Calls methodName on each behaviour of this object, as Unity sends clicks, overlaps and animation events.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // When no behaviour has the method nothing happens here, whereas Unity's default
            // options log an error for a message with no receiver.
            if (live)
            {
                foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
                {
                    behaviour.Call(methodName, value);
                }
            }
        }

        /// <summary>A copy in the scene, offset by offset, with copies of the components' fields and of the children.</summary>
        internal GameObject Copy(Vector3 offset)
        {
            GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            copy.transform.position = transform.position + offset;
            copy.transform.rotation = transform.rotation;
            foreach (Component original in components.Skip(1))
            {
                Component clone = (Component)Activator.CreateInstance(original.GetType());
                for (Type type = original.GetType(); type != typeof(Component) && type != typeof(MonoBehaviour); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        // Every field, serialized or not, is copied as it stands, so arrays and
                        // lists are shared and a field pointing into the original's hierarchy
                        // still points there; Unity copies only serialized fields, clones their
                        // arrays and lists and points such references at the new copy.
                        field.SetValue(clone, field.GetValue(original));
                    }
                }
                copy.Add(clone);
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy(offset).transform.parent = copy.transform;
            }
            return copy;
        }
    }

    /// <summary>position is the world position; rotation keeps Euler angles.</summary>
    public sealed class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// A stored value, so moving a parent leaves its children where they are, unlike Unity,
        /// where children move with their parent.
        /// </summary>
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; }
        public Vector3 eulerAngles => rotation.eulerAngles;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform GetChild(int index) => children[index];

        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = Quaternion.Euler(eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);
    }
}
