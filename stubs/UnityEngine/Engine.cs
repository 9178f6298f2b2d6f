// The host part of the Unity engine stand-in, not Unity: it builds a scene through the host's
// builder, wakes it, and runs frames with Unity's order of messages (Awake, Start, Update,
// FixedUpdate, OnGUI), each message found by name whether private or public. There is no physics:
// the host reports collisions, and Rigidbodies move by their velocity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Builds scene n's objects and sets their fields; handed in by the host.</summary>
        public static Action<int> Build;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
        internal static (float, float)? click;
        internal static bool show;
        internal static int? levelToLoad;
        private static float lastTimeScale = 1f;

        /// <summary>Set by Application.Quit: the run ends.</summary>
        public static bool quitting { get; internal set; }

        /// <summary>Drops the scene, builds scene level and wakes it.</summary>
        public static void Load(int level)
        {
            objects.Clear();
            Application.loadedLevel = level;
            Console.WriteLine("scene " + level);
            Build(level);
            foreach (GameObject go in objects.ToList())
            {
                Wake(go);
            }
        }

        /// <summary>An object kept out of the scene, for Instantiate to clone.</summary>
        public static GameObject Prefab(string name, string tag)
        {
            GameObject go = new GameObject(name) { tag = tag };
            objects.Remove(go);
            return go;
        }

        /// <summary>One frame, with at most one click at screen point (x, y), y down from the top, and
        /// one key that goes down and up. With show, prints each control drawn and each active object.</summary>
        public static void Frame((float x, float y)? clickAt = null, KeyCode key = KeyCode.None, bool showAll = false)
        {
            if (Time.timeScale != lastTimeScale)
            {
                Console.WriteLine(FormattableString.Invariant($"timeScale {Time.timeScale}"));
            }
            lastTimeScale = Time.timeScale;
            Time.deltaTime = 0.02f * Time.timeScale;
            Input.key = key;
            click = clickAt;
            show = showAll;
            List<GameObject> live = Live().ToList();
            foreach (MonoBehaviour mb in live.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(mb => !mb.started).ToList())
            {
                mb.started = true;
                Call(mb, "Start", null);
            }
            live.ForEach(go => Send(go, "Update"));
            foreach (GameObject go in live)
            {
                Send(go, "FixedUpdate");
                Rigidbody body = go.GetComponent<Rigidbody>();
                if (body != null)
                {
                    go.transform.position += body.velocity * Time.deltaTime;
                }
            }
            live.ForEach(go => Send(go, "OnGUI"));
            if (click is (float x, float y))
            {
                Console.WriteLine(FormattableString.Invariant($"click ({x}, {y}): nothing"));
            }
            if (show)
            {
                Live().ToList().ForEach(go => Console.WriteLine("object " + go.name + " " + go.transform.position));
            }
            click = null;
            show = false;
            Input.key = KeyCode.None;
            foreach (GameObject go in destroyed)
            {
                Console.WriteLine("destroy " + go.name);
                objects.RemoveAll(o => go.Tree().Contains(o));
            }
            destroyed.Clear();
            if (levelToLoad is int level)
            {
                levelToLoad = null;
                Load(level);
            }
        }

        /// <summary>The physics report of a collision: OnCollisionEnter goes to both objects.</summary>
        public static void Collide(GameObject a, GameObject b)
        {
            Send(a, "OnCollisionEnter", new Collision { gameObject = b });
            Send(b, "OnCollisionEnter", new Collision { gameObject = a });
        }

        /// <summary>Calls the message on each MonoBehaviour of go that has it.</summary>
        public static void Send(GameObject go, string message, object argument = null)
        {
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
            {
                Call(mb, message, argument);
            }
        }

        internal static IEnumerable<GameObject> Live() => objects.Where(g => g.activeInHierarchy);

        internal static void Wake(GameObject go)
        {
            if (go.activeInHierarchy)
            {
                Send(go, "Awake");
            }
        }

        private static void Call(MonoBehaviour mb, string message, object argument)
        {
            MethodInfo method = mb.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { argument }, null);
        }
    }
}
