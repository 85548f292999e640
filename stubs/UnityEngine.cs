// Stand-in for the Unity engine (UnityEngine): only what the game's scripts and the example call.
// Engine.Frame runs one frame as the engine's player loop would. It is the renderer too: at the end
// of a frame it prints a line for each object shown or hidden since the last one, and it prints a
// line when an Animator plays a state and when PlayerPrefs stores a value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI
{
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine
{
    public static class Engine
    {
        class Pending
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public float time;
            public int frame;
        }

        internal static List<GameObject> objects = new List<GameObject>();
        static List<Pending> pending = new List<Pending>();
        static int frameCount;

        // Start once before a script's first Update, Update on active objects, the due Invokes
        // and coroutine steps, then the objects are drawn and Time moves on.
        public static void Frame(float deltaTime)
        {
            // The scene as it was built is what is on screen before the first frame.
            if (frameCount == 0)
                objects.ForEach(o => o.drawn = o.activeSelf);
            Time.deltaTime = deltaTime;
            GameObject[] active = objects.Where(o => o.activeSelf).ToArray();
            foreach (MonoBehaviour script in active.SelectMany(o => o.Scripts()).Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start", null);
            }
            foreach (GameObject o in active.Where(o => o.activeSelf))
            {
                foreach (MonoBehaviour script in o.Scripts().Where(s => s.started))
                {
                    Call(script, "Update", null);
                }
            }
            foreach (Pending p in pending.Where(p => p.time <= Time.time && p.frame <= frameCount).OrderBy(p => p.time).ToList())
            {
                // An earlier call in this frame may have cancelled it.
                if (!pending.Remove(p))
                    continue;
                if (p.routine == null)
                    Call(p.owner, p.method, null);
                else
                    Step(p.owner, p.routine);
            }
            foreach (GameObject o in objects.Where(o => o.drawn != o.activeSelf))
            {
                o.drawn = o.activeSelf;
                Console.WriteLine(o.name + (o.activeSelf ? " shown" : " hidden"));
            }
            frameCount++;
            Time.time += deltaTime;
        }

        // Drops every object, pending Invoke and coroutine, and sets the clock back to 0.
        public static void Clear()
        {
            objects.Clear();
            pending.Clear();
            frameCount = 0;
            Time.time = 0;
        }

        internal static bool Call(object target, string method, object value)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (m == null)
                return false;
            object[] args = m.GetParameters().Length == 0 ? null : new[] { value };
            m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            return true;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay)
        {
            pending.Add(new Pending { owner = owner, method = method, time = Time.time + delay, frame = frameCount });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            pending.RemoveAll(p => p.owner == owner && p.method == method);
        }

        // Runs a coroutine up to its next yield: null waits a frame, WaitForSeconds its seconds.
        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                float time = Time.time + (wait == null ? 0 : wait.seconds);
                pending.Add(new Pending { owner = owner, routine = routine, time = time, frame = frameCount + 1 });
            }
        }
    }

    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Unity's Instantiate copies the original's components and children. This one makes an
        /// empty object that takes only the name with (Clone) added, the position, the rotation and
        /// the active state.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.SetActive(original.activeSelf);
            return copy;
        }
    }

    public class GameObject : Object
    {
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;
        internal bool drawn;

        /// <summary>
        /// Unity calls OnEnable or OnDisable on the object's scripts here. This stub only sets the
        /// flag, which the next frame prints as shown or hidden.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Unity reads a name with a slash as a path through the hierarchy. Here the whole name,
        /// slashes included, must match a single object.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the method on every script of the object, as a button press does.
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (Component component in components.ToArray())
            {
                received |= Engine.Call(component, methodName, value);
            }
            // Unity reports a message with no receiver as an error; here it is a plain log line.
            if (!received)
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        internal IEnumerable<MonoBehaviour> Scripts()
        {
            return components.OfType<MonoBehaviour>().ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name => gameObject.name;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.Invoke(this, methodName, time);
        }

        public void CancelInvoke(string methodName)
        {
            Engine.CancelInvoke(this, methodName);
        }

        /// <summary>
        /// Unity's StartCoroutine returns a Coroutine, but this one returns nothing. Like Unity, it
        /// runs the routine to its first yield at once.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Step(this, routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = new Quaternion(0, 0, 0, 1);

        // Turns the forward axis toward the target: yaw about y after pitch about x, no roll.
        public void LookAt(Transform target)
        {
            float dx = target.position.x - position.x, dy = target.position.y - position.y, dz = target.position.z - position.z;
            float yaw = MathF.Atan2(dx, dz) / 2, pitch = -MathF.Atan2(dy, MathF.Sqrt(dx * dx + dz * dz)) / 2;
            rotation = new Quaternion(MathF.Cos(yaw) * MathF.Sin(pitch), MathF.Sin(yaw) * MathF.Cos(pitch),
                -MathF.Sin(yaw) * MathF.Sin(pitch), MathF.Cos(yaw) * MathF.Cos(pitch));
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1;
        }
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
        public Color color;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        // There is no sound device here.
        public void Play()
        {
        }
    }

    public class Animator : Component
    {
        /// <summary>
        /// Unity's Animator switches to the named state; this stub keeps no state and only prints.
        /// </summary>
        public void Play(string stateName)
        {
            Console.WriteLine(name + " plays " + stateName);
        }
    }

    public class Collision
    {
    }

    public abstract class PropertyAttribute : Attribute
    {
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return values.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
            Console.WriteLine(key + " = " + value);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0, 1);
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        // The top is excluded.
        public static int RandomRange(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
