// Stand-in for the Unity engine core: objects, components, the frame loop, Time, Debug, Application and small value types.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in GameObject.Live.ToArray())
            {
                if (go is T)
                    return (T)(Object)go;
                foreach (Component c in go.Components)
                    if (c is T)
                        return (T)(Object)c;
            }
            return null;
        }

        /// <summary>
        /// Does nothing in this stub, unlike Unity, which keeps the target from being destroyed
        /// when a new scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        /// <summary>
        /// Removal and the OnDestroy message happen at once in this stub, whereas Unity only marks
        /// the object and destroys it after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null)
            {
                foreach (Component c in go.Components.ToArray())
                    Destroy(c);
                GameObject.Live.Remove(go);
                return;
            }
            Component comp = obj as Component;
            if (comp != null && comp.gameObject.Components.Remove(comp) && comp is MonoBehaviour)
                EngineHost.SendMessage(comp, "OnDestroy");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> Live = new List<GameObject>();
        internal readonly List<Component> Components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Live.Add(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponentAttribute req in type.GetCustomAttributes(typeof(RequireComponentAttribute), true))
                if (GetComponent(req.m_Type0) == null)
                    AddComponent(req.m_Type0);
            Component c = (Component)Activator.CreateInstance(type, true);
            // As Unity's serializer does, an unassigned serialized array is an empty one.
            foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                if (f.FieldType.IsArray && f.IsDefined(typeof(SerializeFieldAttribute), true) && f.GetValue(c) == null)
                    f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
            c.gameObject = this;
            c.name = name;
            Components.Add(c);
            if (c is MonoBehaviour)
                EngineHost.SendMessage(c, "Awake");
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in Components)
                if (type.IsInstanceOfType(c))
                    return c;
            return null;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponentAttribute : Attribute
    {
        public Type m_Type0;

        public RequireComponentAttribute(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeFieldAttribute : Attribute
    {
    }

    public static class EngineHost
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static double lastFrame;

        internal static event Action OnFrame;

        internal static float Elapsed
        {
            get { return (float)clock.Elapsed.TotalSeconds; }
        }

        public static void Frame()
        {
            double now = clock.Elapsed.TotalSeconds;
            float unscaledDelta = Math.Min((float)(now - lastFrame), 1f / 3f);   // Unity's maximumDeltaTime
            lastFrame = now;
            Time.deltaTime = unscaledDelta * Time.timeScale;
            Time.time += Time.deltaTime;
            // Only Update is sent each frame; this stub never sends Start, which Unity calls once
            // before a behaviour's first Update, nor LateUpdate.
            foreach (MonoBehaviour b in Behaviours())
                if (b.gameObject.Components.Contains(b))
                    SendMessage(b, "Update");
            Action frame = OnFrame;
            if (frame != null)
                frame();
            LeanTween.RunDue();
        }

        public static void Quit()
        {
            foreach (MonoBehaviour b in Behaviours())
                SendMessage(b, "OnApplicationQuit");
            foreach (GameObject go in GameObject.Live.ToArray())
                Object.Destroy(go);
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.Live.ToArray())
                foreach (Component c in go.Components)
                    if (c is MonoBehaviour)
                        list.Add((MonoBehaviour)c);
            return list;
        }

        internal static void SendMessage(Component target, string message)
        {
            for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m == null)
                    continue;
                try
                {
                    m.Invoke(target, null);
                }
                catch (TargetInvocationException e)
                {
                    Debug.LogException(e.InnerException);
                }
                return;
            }
        }
    }

    public sealed class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }

        public static float realtimeSinceStartup
        {
            get { return EngineHost.Elapsed; }
        }

        public static float timeScale { get; set; } = 1f;
    }

    public sealed class Debug
    {
        /// <summary>
        /// Writes to standard output, where Unity writes to its console and log file.
        /// </summary>
        public static void Log(object message)
        {
            Console.Out.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.Out.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.Out.WriteLine("Error: " + message);
        }

        public static void LogException(Exception exception)
        {
            Console.Out.WriteLine("Exception: " + exception);
        }
    }

    public sealed class Application
    {
        public static string streamingAssetsPath
        {
            // Built from the folder of the loaded assembly here, where Unity builds it from the
            // application's data folder.
            get { return Path.Combine(Path.GetDirectoryName(typeof(Application).Assembly.Location), "StreamingAssets"); }
        }
    }

    public struct Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            t = t < 0f ? 0f : t > 1f ? 1f : t;
            return a + (b - a) * t;
        }
    }

    public sealed class Random
    {
        static readonly System.Random rng = new System.Random();

        public static float Range(float min, float max)
        {
            lock (rng)
                return min + (float)rng.NextDouble() * (max - min);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x; this.y = y;
        }
    }

    public struct Rect
    {
        public float width { get; set; }
        public float height { get; set; }
    }

    public class RectTransform : Component
    {
        public enum Axis { Horizontal, Vertical }

        Rect mRect;

        public Rect rect
        {
            get { return mRect; }
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            if (axis == Axis.Horizontal)
                mRect.width = size;
            else
                mRect.height = size;
        }
    }

    public class Sprite : Object
    {
    }

    public class Canvas : Behaviour
    {
    }
}

namespace AOT
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}

public sealed class LeanTween
{
    struct Call
    {
        public float due;
        public Action callback;
    }

    static readonly List<Call> calls = new List<Call>();

    /// <summary>
    /// Returns nothing in this stub, where LeanTween returns a descriptor for the queued call.
    /// </summary>
    public static void delayedCall(float delayTime, Action callback)
    {
        lock (calls)
            calls.Add(new Call { due = UnityEngine.Time.time + delayTime, callback = callback });
    }

    internal static void RunDue()
    {
        List<Action> due = new List<Action>();
        lock (calls)
        {
            for (int i = calls.Count - 1; i >= 0; i--)
                if (calls[i].due <= UnityEngine.Time.time)
                {
                    due.Insert(0, calls[i].callback);
                    calls.RemoveAt(i);
                }
        }
        foreach (Action a in due)
        {
            try
            {
                a();
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogException(e);
            }
        }
    }
}
