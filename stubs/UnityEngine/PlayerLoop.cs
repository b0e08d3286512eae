// Stand-in for the Unity engine's player loop (not Unity's API): the scene's objects, the build list
// and the host's scene builder, and one frame at a time of Awake, Start, Update, invokes, coroutines
// and scene loads, with work that other threads post to the main thread. The host presses keys and
// sends triggers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    internal sealed class Timed
    {
        public MonoBehaviour owner;
        public string method;
        public IEnumerator routine;
        public float at, repeat;
    }

    /// <summary>The main thread's context while scripts run: what other threads post runs in the next frame.</summary>
    internal sealed class MainThreadContext : SynchronizationContext
    {
        readonly Queue<(SendOrPostCallback, object)> posted = new Queue<(SendOrPostCallback, object)>();

        public override void Post(SendOrPostCallback work, object state)
        {
            lock (posted) posted.Enqueue((work, state));
        }

        internal List<(SendOrPostCallback, object)> Take()
        {
            lock (posted)
            {
                var all = posted.ToList();
                posted.Clear();
                return all;
            }
        }
    }

    public static class PlayerLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Timed> timed = new List<Timed>();
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static string requested;
        static readonly MainThreadContext context = new MainThreadContext();

        /// <summary>Scene names, index 0 first.</summary>
        public static string[] BuildList;
        /// <summary>Fills the scene of that name with its objects.</summary>
        public static Action<string> BuildScene;
        /// <summary>Set once Application.Quit is called.</summary>
        public static bool Quit;

        public static IEnumerable<GameObject> Objects => objects;

        internal static List<GameObject> Active() => objects.Where(g => g.activeInHierarchy).ToList();

        /// <summary>The scripts on active objects.</summary>
        public static List<MonoBehaviour> Behaviours() => Active().SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();

        /// <summary>Destroys every object of the scene, builds the named one and starts it.</summary>
        public static void Open(string scene)
        {
            foreach (var g in objects.ToList()) Object.Destroy(g);
            Application.loadedLevelName = scene;
            BuildScene(scene);
            Begin();
        }

        static void Begin()
        {
            foreach (var b in Behaviours().Where(b => b && !b.awoken))
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            foreach (var b in Behaviours().Where(b => b && b.enabled && !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
        }

        /// <summary>One frame of 1/60 s.</summary>
        public static void Frame()
        {
            Time.deltaTime = Time.timeScale / 60f;
            Time.time += Time.deltaTime;
            (down, pressed) = (pressed, new HashSet<KeyCode>());
            Debug.NextFrame();
            Begin();
            foreach (var b in Behaviours().Where(b => b && b.enabled)) Call(b, "Update");
            foreach (var (work, state) in context.Take()) Invoke(work.Target, work.Method, state);
            foreach (var t in timed.ToList())
            {
                if (!t.owner) timed.Remove(t);
                else if (timed.Contains(t) && Time.time >= t.at)
                {
                    if (t.routine != null) Step(t);
                    else
                    {
                        t.at += t.repeat;
                        Call(t.owner, t.method);
                    }
                }
            }
            while (requested != null)
            {
                var scene = requested;
                requested = null;
                Open(scene);
            }
        }

        internal static void Step(Timed t)
        {
            timed.Remove(t);
            if (!t.routine.MoveNext()) return;
            t.at = Time.time + (t.routine.Current is WaitForSeconds wait ? wait.seconds : 0f);
            timed.Add(t);
        }

        /// <summary>The key is down for the next frame.</summary>
        public static void Press(KeyCode key) => pressed.Add(key);

        /// <summary>An object tagged so enters the trigger of the target.</summary>
        public static void Trigger(GameObject target, string tag)
        {
            var other = new GameObject(tag) { tag = tag };
            var collider = other.AddComponent<Collider>();
            foreach (var b in target.GetComponents<MonoBehaviour>()) Call(b, "OnTriggerEnter", collider);
            Object.Destroy(other);
        }

        static void Call(object target, string method, params object[] args) =>
            Invoke(target, target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic), args);

        /// <summary>As Unity does, an exception in a script is logged and the game goes on.</summary>
        public static void Invoke(object target, MethodInfo method, params object[] args)
        {
            var outside = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                method?.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(outside);
            }
        }
    }
}
