// A stand-in for the Unity engine: the scene's objects, their components and the scripts' life cycle.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Here the object and its children leave the list at once and no OnDestroy runs, whereas
        /// Unity destroys at the end of the frame and calls OnDestroy.
        /// </summary>
        public static void DestroyObject(GameObject obj)
        {
            obj.SetActive(false);
            Host.objects.Remove(obj);
            foreach (Transform child in obj.transform.children)
                DestroyObject(child.gameObject);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;

        /// <summary>
        /// Children are not deactivated with their parent here, unlike Unity, where they stop along
        /// with it.
        /// </summary>
        public void SetActive(bool value)
        {
            if (value == active)
                return;
            active = value;
            foreach (Behaviour b in components.OfType<Behaviour>())
            {
                if (value)
                    b.Wake();
                else
                {
                    if (b is MonoBehaviour m)
                        m.routines.Clear();
                    if (b.awake && b.enabled)
                        b.Call("OnDisable");
                }
            }
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>
        /// No Awake or OnEnable runs here until the next frame or a SetActive(true); Unity calls
        /// both inside AddComponent on an active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        Transform up;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Quaternion rotation;

        public Transform parent
        {
            get => up;
            set
            {
                up?.children.Remove(this);
                up = value;
                up?.children.Add(this);
            }
        }

        public void Translate(Vector3 translation) => position = position + rotation * translation;

        public void DetachChildren()
        {
            foreach (Transform child in children.ToArray())
                child.parent = null;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// This is a plain field here, so changing it calls neither OnEnable nor OnDisable, unlike
        /// Unity.
        /// </summary>
        public bool enabled = true;
        internal bool awake, started;

        // Awake the first time the object is active, then OnEnable each time it is.
        internal void Wake()
        {
            if (!awake)
            {
                awake = true;
                Call("Awake");
            }
            if (enabled)
                Call("OnEnable");
        }

        // The scripts' messages are found by name, private or public, as the engine does.
        internal void Call(string message) =>
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new System.Type[0], null)
                ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    public class MonoBehaviour : Behaviour
    {
        internal class Routine
        {
            public IEnumerator steps;
            public double due;
        }

        internal readonly List<Routine> routines = new List<Routine>();

        public void StartCoroutine(IEnumerator routine)
        {
            Routine r = new Routine { steps = routine };
            routines.Add(r);
            Step(r);
        }

        public void Invoke(string methodName, float time) => StartCoroutine(Later(methodName, time));

        IEnumerator Later(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Call(methodName);
        }

        internal void Resume()
        {
            foreach (Routine r in routines.ToArray())
                if (routines.Contains(r) && Host.time >= r.due - 0.001)
                    Step(r);
        }

        // yield return null waits one frame, WaitForSeconds its seconds of game time.
        void Step(Routine r)
        {
            if (!r.steps.MoveNext())
                routines.Remove(r);
            else
                r.due = Host.time + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
