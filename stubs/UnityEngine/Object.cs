// Stand-in for the Unity engine (not Unity's code): objects, components and transforms, written
// from what the game's scripts call, so that they run without the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

        public static void Destroy(Object obj, float t = 0f) { if (obj != null) Engine.Destroy(obj, t); }

        public static T Instantiate<T>(T original) where T : Object
        {
            Transform t = GameObjectOf(original).transform;
            return Instantiate(original, t.position, t.rotation);
        }

        /// <summary>Copies the whole object with its children and components, re-pointing
        /// references into the copied object at the copies, and makes the copy active.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = Copy(GameObjectOf(original), null, map);
            foreach (Object o in map.Values)
                if (o is Component)
                    for (Type type = o.GetType(); type != typeof(Object); type = type.BaseType)
                        foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            object v = f.GetValue(o);
                            Object mapped;
                            if (v is Object && map.TryGetValue((Object)v, out mapped)) f.SetValue(o, mapped);
                            else if (v is Object[])
                            {
                                var array = (Object[])((Array)v).Clone();
                                for (int i = 0; i < array.Length; i++)
                                    if (array[i] != null && map.TryGetValue(array[i], out mapped)) array[i] = mapped;
                                f.SetValue(o, array);
                            }
                        }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            // The copy is always made active here, unlike Unity, where a clone keeps the active
            // state of the original it was made from.
            copy.SetActive(true);
            return (T)map[original];
        }

        static GameObject GameObjectOf(Object o) { return o as GameObject ?? ((Component)o).gameObject; }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            // The copy keeps the source's name unchanged in this stub, unlike Unity, which adds
            // "(Clone)" to the name of the object it instantiates.
            var go = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.parent = parent;
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            foreach (Component c in source.components)
                if (!(c is Transform))
                {
                    // MemberwiseClone copies every field, private and unserialized ones included,
                    // unlike Unity, whose clone only takes over serialized fields and leaves the
                    // others at their initial values.
                    var clone = (Component)c.MemberwiseClone();
                    clone.gameObject = go;
                    if (clone is Behaviour) ((Behaviour)clone).awake = ((Behaviour)clone).started = false;
                    go.components.Add(clone);
                    map[c] = clone;
                }
            foreach (Transform child in source.transform.children) Copy(child.gameObject, go.transform, map);
            return go;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf = true;
        public readonly Transform transform;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            scene.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public Animation animation { get { return GetComponent<Animation>(); } }

        public static GameObject Find(string name)
        {
            return scene.Find(go => go.name == name && !go.destroyed && go.activeInHierarchy);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag that is not defined simply yields an empty array in this stub, unlike Unity,
            // which throws for a tag missing from its tag list.
            return scene.FindAll(go => go.tag == tag && !go.destroyed && go.activeInHierarchy).ToArray();
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was != activeInHierarchy) Notify(value ? "OnEnable" : "OnDisable");
        }

        void Notify(string message)
        {
            foreach (Component c in components.ToArray())
                if (c is Behaviour && ((Behaviour)c).awake && ((Behaviour)c).enabled) Engine.Call(c, message);
            foreach (Transform child in transform.children)
                if (child.gameObject.activeSelf) child.gameObject.Notify(message);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components) if (c is T) return c as T;
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        /// <summary>Calls the method on every behaviour of the object, with its one parameter or
        /// none; this is how the host reports contacts.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour) Engine.Call(c, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
    }

    public class Behaviour : Component
    {
        bool on = true;
        internal bool awake, started;

        public bool enabled
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                if (awake && gameObject.activeInHierarchy) Engine.Call(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
        {
            return Engine.Start(new Coroutine { owner = this, routine = routine });
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((System.Collections.IEnumerator)Engine.Call(this, methodName));
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
            set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
        }

        public Quaternion rotation
        {
            get { return parent == null ? localRotation : parent.rotation * localRotation; }
            set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
            set { rotation = Quaternion.FromToRotation(Vector3.up, value); }
        }

        public Transform GetChild(int index) { return children[index]; }

        public void LookAt(Transform target)
        {
            rotation = Quaternion.LookRotation(target.position - position, Vector3.up);
        }
    }
}
