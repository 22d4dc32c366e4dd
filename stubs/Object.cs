// Stand-in for the Unity engine, written for the scripts in src/: a scene's objects and their
// components, with the members the scripts call and Unity's meaning. Members marked "host" are the
// engine's own part, for the example and the tests.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject src = original as GameObject;
            GameObject copy = new GameObject(src.name);
            copy.tag = src.tag;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = src.transform.localScale;
            // components[0] is the Transform, made with the copy.
            for (int i = 1; i < src.components.Count; i++)
            {
                Component c = (Component)src.components[i].MemberwiseClone();
                c.gameObject = copy;
                if (c is MonoBehaviour b)
                {
                    b.awoken = false;
                    b.started = false;
                }
                copy.components.Add(c);
            }
            // References to the original object or its components now point at the copy's.
            foreach (Component c in copy.components)
            {
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(c);
                        if (v == src)
                        {
                            f.SetValue(c, copy);
                        }
                        else if (v is Component r && r.gameObject == src)
                        {
                            f.SetValue(c, copy.components[src.components.IndexOf(r)]);
                        }
                    }
                }
            }
            foreach (Component c in copy.components.ToArray())
            {
                Engine.Awake(c);
            }
            return copy as T;
        }

        public static void Destroy(Object obj)
        {
            Engine.objects.Remove(obj as GameObject);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject g = target as GameObject ?? ((Component)target).gameObject;
            g.kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            components.Add(new Transform { gameObject = this });
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
            {
                foreach (Component c in components.ToArray())
                {
                    Engine.Awake(c);
                }
            }
        }

        // Host: public fields of a [System.Serializable] class get an instance, as Unity's
        // serializer gives a scene's objects; Awake runs now on an active object, else when it is
        // first activated.
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            foreach (FieldInfo f in typeof(T).GetFields())
            {
                Type t = f.FieldType;
                if (t.IsClass && !t.IsArray && t != typeof(string) && t.IsDefined(typeof(SerializableAttribute), false) && f.GetValue(c) == null)
                {
                    f.SetValue(c, Activator.CreateInstance(t));
                }
            }
            components.Add(c);
            if (activeSelf)
            {
                Engine.Awake(c);
            }
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public static GameObject FindWithTag(string tag)
        {
            return Engine.objects.Find(o => o.activeSelf && o.tag == tag);
        }

        // Host: calls the method, public or not, on each MonoBehaviour of the object; this is how a
        // trigger (OnTriggerEnter2D) or an animation event reaches the scripts.
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour)
                {
                    Engine.Call(c, methodName, value);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 right
        {
            get { return rotation * new Vector3(1, 0, 0); }
        }

        // Along the object's own axes, as Unity's default Space.Self.
        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }
    }

    public class ScriptableObject : Object
    {
        // Host: makes the object and calls its Awake, as Unity does.
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            T s = new T();
            Engine.Call(s, "Awake", null);
            return s;
        }
    }

    public struct AnimatorStateInfo
    {
    }

    public class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }
    }
}
