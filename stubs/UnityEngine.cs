// Stand-in for the Unity engine, which cannot run here: not Unity, only the members that src/ and
// Program.cs call, and a plain player loop (Player) that runs the scripts frame by frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            // The clone keeps the original's name and shares its non-component fields, such as
            // lists, unlike Unity, which appends (Clone) and copies serialized fields.
            var clone = (GameObject)original.MemberwiseClone();
            var map = original.components.ToDictionary(c => c, c => (Component)c.MemberwiseClone());
            clone.components = map.Values.ToList();
            foreach (var c in clone.components)
            {
                c.gameObject = clone;
                foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (f.GetValue(c) is Component own && map.ContainsKey(own)) f.SetValue(c, map[own]);
            }
            clone.transform.SetParent(parent);
            Player.scene.Add(clone);
            return clone;
        }

        /// <summary>
        /// Removal happens at once, unlike Unity, which destroys objects at the end of the frame.
        /// </summary>
        public static void Destroy(GameObject obj) => Player.scene.Remove(obj);
    }

    public class GameObject : Object
    {
        public List<Component> components = new List<Component>();
        /// <summary>
        /// A new object is not put in Player.scene, unlike Unity, which adds it to the active
        /// scene.
        /// </summary>
        public GameObject(string name) { this.name = name; AddComponent<Transform>(); }
        public Transform transform => GetComponent<Transform>();
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { internal bool started; }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition, eulerAngles;
        public void SetParent(Transform p) => parent = p;
        public void Rotate(float x, float y, float z) => eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x:0.#}, {y:0.#}, {z:0.#})";
    }

    public class Renderer : Component { public Material material; }
    public class Material : Object { }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time { public static float deltaTime = 1f / 60; }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static string[] keys = { };
        public static bool GetKeyDown(string key) => keys.Contains(key);
        public static bool GetKey(KeyCode key) => keys.Contains(key.ToString().ToLower());
    }

    public static class Application { public static void Quit() => Player.running = false; }

    // Unity's player: each frame loads a pending scene, then gives every script Start once, then Update.
    public static class Player
    {
        public static List<GameObject> scene = new List<GameObject>();
        public static string sceneName, next;
        public static Action<string> build;
        public static bool running = true;

        public static void Frame(params string[] keys)
        {
            if (next != null) { scene.Clear(); sceneName = next; next = null; build(sceneName); }
            Input.keys = keys;
            var scripts = scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var s in scripts.Where(s => !s.started)) { s.started = true; Call(s, "Start"); }
            foreach (var s in scripts) Call(s, "Update");
        }

        /// <summary>
        /// Only non-public Start and Update are found, unlike Unity, which calls them at any access
        /// level.
        /// </summary>
        static void Call(object o, string method) => o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(o, null);
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        public class ButtonClickedEvent
        {
            Action listeners = () => { };
            public void AddListener(Action call) => listeners += call;
            public void Invoke() => listeners();
        }
    }

    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { public static void LoadScene(string name) => Player.next = name; }
}
