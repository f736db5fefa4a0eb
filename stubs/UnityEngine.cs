// Stand-in for the Unity engine, which does not run here: only the members that
// src/MainMenuScript.cs and the example call, under Unity's own names. It renders nothing; a
// call that leaves the menu (a scene load, an opened address, a quit, print) writes one line to
// standard output naming the call and its arguments.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Console.WriteLine($"print({message})");
        }

        // Calls the named method on this script, private ones too, as the engine does for its
        // messages and for a button's stored handler name.
        public void SendMessage(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method == null)
            {
                Console.WriteLine($"SendMessage {methodName} has no receiver!");
                return;
            }
            method.Invoke(this, null);
        }
    }

    public class GameObject
    {
        public string name;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class Sprite
    {
        public string name;

        public Sprite(string name)
        {
            this.name = name;
        }
    }

    // Saved in memory for the run of the program.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static bool HasKey(string key)
        {
            return ints.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        // The host fills this with the keys that went down in the current frame.
        public static readonly HashSet<KeyCode> keysDownThisFrame = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDownThisFrame.Contains(key);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Console.WriteLine("Application.Quit()");
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine($"Application.OpenURL({url})");
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Console.WriteLine($"SceneManager.LoadScene({sceneBuildIndex})");
        }
    }
}
