// A plain stand-in for the Unity engine and its Android activity: it writes what they would show, load or be told.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        internal static readonly List<GameObject> objects = new();
        readonly List<Component> components = new();
        public string name;
        public bool activeSelf = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            objects.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Console.WriteLine(name + (value ? " shown" : " hidden"));
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Calls the component's own Awake and then Start, as loading a scene would.
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            foreach (var method in new[] { "Awake", "Start" })
                typeof(T).GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }

        public static GameObject Find(string name) => objects.FindLast(o => o.name == name && o.activeSelf);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        /// <summary>
        /// This stub does nothing; Unity keeps the target alive across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(GameObject target) { }
    }

    public class Transform : Component
    {
        /// <summary>
        /// Searches every object ever created, active or not, and returns the last match, whereas
        /// Unity's Transform.Find looks only among this transform's children.
        /// </summary>
        public Transform Find(string name) => GameObject.objects.FindLast(o => o.name == name)?.transform;
    }

    public class Behaviour : Component
    {
        public bool enabled
        {
            get;
            set
            {
                field = value;
                Console.WriteLine(gameObject.name + (value ? " on" : " off"));
            }
        } = true;
    }

    public class MonoBehaviour : Behaviour { }

    public static class Application
    {
        public static int targetFrameRate;
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new();
        public static int GetInt(string key) => ints.GetValueOrDefault(key);

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
            Console.WriteLine(key + " " + value);
        }
    }

    public static class Random
    {
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    }

    public class AndroidJavaObject(string name) : IDisposable
    {
        public void Call(string method) => Console.WriteLine(name + "." + method + "()");
        public void Dispose() { }
    }

    public class AndroidJavaClass(string className) : AndroidJavaObject(className)
    {
        public T GetStatic<T>(string field) where T : AndroidJavaObject => (T)new AndroidJavaObject(field);
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public ButtonClickedEvent onClick = new();

        public class ButtonClickedEvent
        {
            Action listeners;
            public void AddListener(Action listener) => listeners += listener;
            public void Invoke() => listeners?.Invoke();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(int buildIndex);

    public static class SceneManager
    {
        static int active;
        public static Scene GetActiveScene() => new(active);

        /// <summary>
        /// Only records the index; Unity would also unload the current scene's objects.
        /// </summary>
        public static void LoadScene(int buildIndex)
        {
            active = buildIndex;
            Console.WriteLine("LoadScene " + buildIndex);
        }
    }
}
