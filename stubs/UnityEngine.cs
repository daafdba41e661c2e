// Stand-in for the Unity engine, not the engine: only the members that the scripts in src/ call,
// and a player loop (MonoBehaviour.Frame) that calls their messages. AndroidJavaClass and
// AndroidJavaObject stand in for the Android activity and the ad SDK behind it: they log each call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static void Destroy(Object obj)
        {
            // Only a root GameObject is taken out of the Find list, and it goes at once, unlike
            // Unity, which destroys the object after the current frame's update.
            GameObject.roots.Remove(obj as GameObject);
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        public readonly string name;
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name, Transform parent = null)
        {
            this.name = name;
            transform = new Transform(this, parent);
            if (parent == null)
            {
                roots.Add(this);
            }
        }

        /// <summary>
        /// Only root objects are searched here, the last one created first, unlike Unity, which
        /// searches the whole hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            return roots.FindLast(g => g.name == name && g.activeSelf);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            component.SendMessage("Awake");
            component.SendMessage("OnEnable");
            MonoBehaviour.Later(0, () => component.SendMessage("Start"));
            return component;
        }
    }

    public class Transform
    {
        readonly List<Transform> children = new List<Transform>();
        public readonly GameObject gameObject;

        internal Transform(GameObject gameObject, Transform parent)
        {
            this.gameObject = gameObject;
            parent?.children.Add(this);
        }

        public Transform Find(string name)
        {
            return children.Find(c => c.gameObject.name == name);
        }
    }

    public class MonoBehaviour : Object
    {
        static float time;
        static readonly List<(float due, Action action)> pending = new List<(float, Action)>();

        public GameObject gameObject { get; internal set; }

        /// <summary>Advances the play time by one frame and runs what is due, in order.</summary>
        public static void Frame(float seconds)
        {
            time += seconds;
            foreach (var item in pending.FindAll(p => p.due <= time))
            {
                pending.Remove(item);
                item.action();
            }
        }

        internal static void Later(float seconds, Action action)
        {
            pending.Add((time + seconds, action));
        }

        internal void SendMessage(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
        }

        /// <summary>
        /// The value each step yields is ignored, and the next step always runs on the next frame,
        /// unlike Unity, which honours waits such as WaitForSeconds.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Later(0, () => StartCoroutine(routine));
            }
        }

        public void Invoke(string methodName, float seconds)
        {
            Later(seconds, () => SendMessage(methodName));
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// The values live only in memory, unlike Unity, which keeps them on disk between runs.
        /// </summary>
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            return values.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public static class Random
    {
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
        }
    }

    public enum RuntimePlatform
    {
        Android
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        /// <summary>
        /// This is fixed to Android, unlike Unity, which reports the platform it is running on.
        /// </summary>
        public static RuntimePlatform platform { get; } = RuntimePlatform.Android;
    }

    public class AndroidJavaObject : IDisposable
    {
        readonly string name;

        public AndroidJavaObject(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// This returns a new object named after the field instead of reading a Java field, and
        /// Call only logs.
        /// </summary>
        public T GetStatic<T>(string field) where T : AndroidJavaObject
        {
            return (T)new AndroidJavaObject(field);
        }

        public void Call(string methodName, params object[] args)
        {
            Debug.Log(name + "." + methodName + "()");
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The build settings' scene names, in order; the start fills them in.</summary>
        public static string[] buildScenes = { };

        public static int sceneCountInBuildSettings
        {
            get { return buildScenes.Length; }
        }

        /// <summary>
        /// The scene is switched at once and nothing is returned, unlike Unity, which loads over
        /// later frames and returns an AsyncOperation.
        /// </summary>
        public static void LoadSceneAsync(int sceneBuildIndex)
        {
            Application.loadedLevel = sceneBuildIndex;
            Debug.Log("Loaded scene " + buildScenes[sceneBuildIndex]);
        }

        public static void LoadSceneAsync(string sceneName)
        {
            LoadSceneAsync(Array.IndexOf(buildScenes, sceneName));
        }
    }
}
