// Stand-in for the Unity engine's objects: Object, GameObject and the components, with only the
// members the game's scripts call. The scene is the list in PlayerLoop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object target) => target is not null && !target.destroyed;

        /// <summary>The first component of that type on an active object.</summary>
        public static Object FindObjectOfType(Type type) =>
            PlayerLoop.Active().SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);

        /// <summary>
        /// Only the name, tag, active state and pose are copied, with no components or children,
        /// unlike Unity, which clones the whole object.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.SetActive(source.activeSelf);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        /// <summary>A GameObject goes with its components and children.</summary>
        public static void Destroy(Object target)
        {
            // Destruction takes effect at once here, unlike Unity, which destroys the object at
            // the end of the frame.
            target.destroyed = true;
            if (target is Component component) component.gameObject.components.Remove(component);
            if (target is not GameObject gameObject) return;
            PlayerLoop.objects.Remove(gameObject);
            foreach (var part in gameObject.components) part.destroyed = true;
            foreach (var child in PlayerLoop.objects.Where(g => g.transform.parent == gameObject.transform).ToList()) Destroy(child);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;
        public Collider collider => GetComponent<Collider>();
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes; Unity would also call OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public static GameObject[] FindGameObjectsWithTag(string tag) => PlayerLoop.Active().Where(g => g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public Collider collider => gameObject.collider;
        public AudioSource audio => GetComponent<AudioSource>();

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) => Debug.Log(message);

        /// <summary>Runs to the first yield now; a WaitForSeconds resumes it on scaled time.</summary>
        public void StartCoroutine(IEnumerator routine) => PlayerLoop.Step(new Timed { owner = this, routine = routine });

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            PlayerLoop.timed.Add(new Timed { owner = this, method = methodName, at = Time.time + time, repeat = repeatRate });

        public void CancelInvoke(string methodName) => PlayerLoop.timed.RemoveAll(t => t.owner == this && t.method == methodName);
    }

    public sealed class Transform : Component
    {
        public Transform parent;
        public Vector3 position;
        public Quaternion rotation;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }
}
