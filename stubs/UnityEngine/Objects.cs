// Stand-in for the Unity engine: objects, game objects, components and text assets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class TextAsset : Object
    {
        public string text { get; private set; }

        public TextAsset(string text) { this.text = text; }
    }

    public static class Resources
    {
        // Reads a text asset from the Resources folder beside the running program.
        public static Object Load(string path)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) : null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
    }

    public class Transform : Component
    {
        public Transform parent { get; set; }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; private set; }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
                if (component is T)
                    return (T)component;
            return null;
        }

        // As in Unity, a MonoBehaviour's Awake runs when it is added to an active object.
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            // Only this object's own flag is checked here, whereas Unity awakes a component only
            // when the object is active in the hierarchy, parents included.
            if (active)
                Awake(component);
            return component;
        }

        // As in Unity, components added while inactive awake when the object is activated.
        public void SetActive(bool value)
        {
            active = value;
            if (active)
                foreach (Component component in components.ToArray())
                    Awake(component);
        }

        private static void Awake(Component component)
        {
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour == null || behaviour.awoken)
                return;
            behaviour.awoken = true;
            MethodInfo awake = behaviour.GetType().GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (awake != null)
                awake.Invoke(behaviour, null);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }
}
