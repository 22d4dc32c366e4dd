// Stand-in for the Unity engine, written for the scripts in src/: the engine's frame (host), Time
// and SceneManager. No scene content is built when a scene loads.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityStandardAssets.CrossPlatformInput;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
    }

    // Host: the engine's part, for the example and the tests.
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();

        // A new run of the program: an empty scene 0, no input, and the prefs read again from
        // their file at their next use.
        public static void Reset()
        {
            objects.Clear();
            SceneManagement.SceneManager.active = 0;
            Input.state.Reset();
            Input.mousePosition = new Vector3(0, 0, 0);
            CrossPlatformInputManager.state.Reset();
            PlayerPrefs.values = null;
            Time.deltaTime = 0;
        }

        // One frame: Start on each behaviour that has not started, then Update on each, then each
        // Rigidbody2D moves by its velocity. What is added during the frame waits for the next.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            GameObject[] scene = objects.Where(o => o.activeSelf).ToArray();
            List<MonoBehaviour> running = scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in running)
            {
                if (!b.started && Live(b))
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
            }
            foreach (MonoBehaviour b in running)
            {
                if (Live(b))
                {
                    Call(b, "Update", null);
                }
            }
            foreach (GameObject o in scene)
            {
                Rigidbody2D rb = o.GetComponent<Rigidbody2D>();
                if (rb != null && Live(o))
                {
                    o.transform.position = o.transform.position + new Vector3(rb.velocity.x, rb.velocity.y, 0) * deltaTime;
                }
            }
            Input.state.down.Clear();
            CrossPlatformInputManager.state.down.Clear();
        }

        static bool Live(MonoBehaviour b)
        {
            return b.enabled && Live(b.gameObject);
        }

        // Still in the scene and active.
        static bool Live(GameObject o)
        {
            return o.activeSelf && objects.Contains(o);
        }

        internal static void Awake(Component c)
        {
            if (c is MonoBehaviour b && !b.awoken && c.gameObject.activeSelf)
            {
                b.awoken = true;
                Call(b, "Awake", null);
            }
        }

        internal static void Call(object target, string method, object value)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null)
            {
                object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
                m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        internal static int active;

        public static Scene GetActiveScene()
        {
            return new Scene { buildIndex = active };
        }

        // The active scene becomes sceneBuildIndex, and every object not kept by
        // DontDestroyOnLoad leaves.
        public static void LoadScene(int sceneBuildIndex)
        {
            active = sceneBuildIndex;
            Engine.objects.RemoveAll(o => !o.kept);
        }
    }
}
