// Stand-in for the Unity engine, which is not rebuilt here: only the engine members that the
// scripts of src/ call, and the few that a host (example/, tests/) needs to build a scene and
// drive it. One scene of GameObjects lives in memory; messages reach scripts by method name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();

        private readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public static GameObject Find(string name) => scene.FirstOrDefault(found => found.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => scene.FirstOrDefault(found => found.tag == tag);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method == null)
                    continue;
                method.Invoke(behaviour, method.GetParameters().Length == 1 ? new[] { value } : null);
                received = true;
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Console.Error.WriteLine("No receiver for " + methodName + " on " + name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public Renderer renderer => GetComponent<Renderer>();

        public GUIText guiText => GetComponent<GUIText>();

        public Camera camera => GetComponent<Camera>();

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Collider : Component { }

    public class Camera : Behaviour { }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material
    {
        public Color color;
    }

    public struct Color
    {
        public float r, g, b, a;
    }

    public struct Vector3
    {
        public float x, y, z;
    }

    public class Transform : Component
    {
        public Vector3 position;

        public Vector3 localEulerAngles;

        /// <summary>
        /// Adds each angle to the stored Euler angles, wrapped into 0 to 360; Unity composes a
        /// rotation instead.
        /// </summary>
        public void Rotate(float x, float y, float z)
        {
            localEulerAngles = new Vector3 { x = Wrap(localEulerAngles.x + x), y = Wrap(localEulerAngles.y + y), z = Wrap(localEulerAngles.z + z) };
        }

        private static float Wrap(float angle) => (angle % 360 + 360) % 360;
    }

    public enum KeyCode { LeftArrow, RightArrow, F1, F2 }

    public static class Input
    {
        public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => heldKeys.Contains(key);
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 0.02 in this stub, so every frame has the same step; in Unity it is the last
        /// frame's duration.
        /// </summary>
        public static float deltaTime = 0.02f;
    }

    public static class Application
    {
        public static string loadedLevelName;

        /// <summary>
        /// This stub only records the name and empties the scene list at once; Unity performs the
        /// load, completing it in the next frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            GameObject.scene.Clear();
        }
    }
}
