// Stand-in for the Unity engine: not the engine, only the members that the game's scripts,
// _ads_manager and the example host call. What the engine would show is written to the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static void DontDestroyOnLoad(GameObject target)
        {
            target.kept = true;
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject { get; set; }
    }

    public class GameObject : Object
    {
        public string name;
        public bool activeSelf = true;
        public bool kept;
        public List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Calls the method of that name on each component that has one, public or not.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour component in components)
            {
                component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
            }
        }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        // Set by the host for the one frame in which the key is pressed.
        public static KeyCode? keyDown;

        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }
    }

    /// <summary>
    /// Kept in a plain file in the working folder, one key=value a line.
    /// </summary>
    public static class PlayerPrefs
    {
        public const string path = "PlayerPrefs.txt";

        static Dictionary<string, string> Read()
        {
            return File.Exists(path) ? File.ReadLines(path).Where(l => l.Contains('=')).ToDictionary(l => l.Split('=')[0], l => l.Substring(l.IndexOf('=') + 1)) : new Dictionary<string, string>();
        }

        public static string GetString(string key)
        {
            return Read().GetValueOrDefault(key, "");
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, string> prefs = Read();
            prefs[key] = value.ToString();
            File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        // Read by the host, which ends its run.
        public static bool quit;

        public static void OpenURL(string url)
        {
            Debug.Log("open " + url);
        }

        public static void Quit()
        {
            Debug.Log("the game quits");
            quit = true;
        }

        public static void LoadLevel(int index)
        {
            SceneManagement.SceneManager.LoadSceneAsync(index);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The build index handed to the host, which loads it at the end of the frame.
        public static int? loading;

        public static void LoadSceneAsync(int sceneBuildIndex)
        {
            loading = sceneBuildIndex;
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }
}
