// Stand-in for the Unity engine's player loop, which a Unity project does not hold: the table of
// scenes that a host (the example) builds, scene loading, and the Start and Update calls.
// SceneManager.LoadScene is Unity's own member. Not Unity's code, see README.md.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    public static class Engine
    {
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
        // The objects of the loaded scene and the kept ones, children included; prefabs are not here.
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static string pending;

        public static string scene { get; private set; }
        public static bool quit { get; internal set; }

        public static IEnumerable<GameObject> roots => objects.Where(o => o.transform.parent == null).ToList();

        // Scene names match without regard to case, as in Unity.
        public static void AddScene(string name, Action build)
        {
            scenes[name] = build;
        }

        // Takes an object built by a scene out of it: it stays as an original to copy.
        public static GameObject Prefab(GameObject original)
        {
            foreach (GameObject part in Tree(original))
            {
                objects.Remove(part);
            }
            return original;
        }

        public static bool hasUpdate => Behaviours().Any(b => Method(b, "Update") != null);

        // One frame: Update on every behaviour, then the scene asked for, if any.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                Method(behaviour, "Update")?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
            Settle();
        }

        // After a frame or a click: loads the scene asked for and starts the behaviours not started yet.
        public static void Settle()
        {
            while (pending != null)
            {
                string name = pending;
                pending = null;
                objects.RemoveAll(o => !Root(o).kept);
                scene = name;
                if (!scenes.TryGetValue(name, out Action build))
                {
                    throw new InvalidOperationException("Scene '" + name + "' is not in the scene table");
                }
                build();
            }
            List<MonoBehaviour> toStart;
            while ((toStart = Behaviours().Where(b => !b.started).ToList()).Count > 0)
            {
                foreach (MonoBehaviour behaviour in toStart)
                {
                    behaviour.started = true;
                    Method(behaviour, "Start")?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
                }
            }
        }

        // Back to a new run: no scene, no preferences, no ads initialised.
        public static void Reset()
        {
            objects.Clear();
            pending = null;
            scene = null;
            quit = false;
            PlayerPrefs.DeleteAll();
            Advertisement.initialized = false;
            Display.main.systemHeight = 1280;
        }

        internal static IEnumerable<GameObject> Tree(GameObject root)
        {
            yield return root;
            foreach (Transform child in root.transform.children.ToList())
            {
                foreach (GameObject part in Tree(child.gameObject))
                {
                    yield return part;
                }
            }
        }

        private static GameObject Root(GameObject o)
        {
            return o.transform.parent == null ? o : Root(o.transform.parent.gameObject);
        }

        private static List<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
        }

        private static MethodInfo Method(MonoBehaviour behaviour, string name)
        {
            return behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Takes effect after the current frame or click (Engine.Settle).
        public static void LoadScene(string sceneName)
        {
            Engine.pending = sceneName;
        }
    }
}
