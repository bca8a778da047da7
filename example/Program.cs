// Example host: does the Unity player's part. It builds the scenes that the scripts load by build
// index and turns each typed line into one frame: a key press, a button click or a scene load.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Program
{
    public static List<GameObject> scene = new List<GameObject>();

    public static void Main()
    {
        Start();
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            Frame(line);
        }
    }

    /// <summary>
    /// Creates the _ads_manager object, as the game's first scene would, and loads scene 1.
    /// </summary>
    public static void Start()
    {
        Application.quit = false;
        scene.Clear();
        GameObject ads = new GameObject("_ads_manager");
        ads.AddComponent<_ads_manager>();
        scene.Add(ads);
        ads.SendMessage("Awake");
        ads.SendMessage("Start");
        Load(1);
    }

    /// <summary>
    /// Scene 1 is the main menu, scene 2 the modes screen with the shop panel.
    /// </summary>
    public static void Load(int index)
    {
        SceneManager.loading = null;
        scene.RemoveAll(o => !o.kept);
        List<GameObject> built = new List<GameObject>();
        if (index == 1)
        {
            Build<menuManager>(built);
        }
        else if (index == 2)
        {
            GameObject next = Build<ModesManager>(built).Next_btn;
            next.SetActive(true);
            next.AddComponent<Button>().interactable = false;
            Build<Inappscripts>(built);
        }
        scene.AddRange(built);
        built.ForEach(o => o.SendMessage("Awake"));
        built.ForEach(o => o.SendMessage("Start"));
    }

    // One object for the script and one hidden object for each of its public GameObject fields.
    static T Build<T>(List<GameObject> built) where T : MonoBehaviour, new()
    {
        GameObject holder = new GameObject(typeof(T).Name);
        T script = holder.AddComponent<T>();
        built.Add(holder);
        foreach (FieldInfo field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            GameObject child = new GameObject(field.Name);
            child.SetActive(false);
            field.SetValue(script, child);
            built.Add(child);
        }
        return script;
    }

    public static void Frame(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            // A frame with no input.
        }
        else if (words[0] == "Escape")
        {
            Input.keyDown = KeyCode.Escape;
        }
        else if (words[0] == "load")
        {
            Load(int.Parse(words[1]));
        }
        else
        {
            Click(words);
        }
        scene.ForEach(o => o.SendMessage("Update"));
        Input.keyDown = null;
        if (SceneManager.loading != null)
        {
            Load(SceneManager.loading.Value);
        }
        Console.WriteLine(string.Join(", ", scene.Select(Describe)) + "; volume " + AudioListener.volume);
    }

    static string Describe(GameObject o)
    {
        Button button = o.GetComponent<Button>();
        return o.name + (o.activeSelf ? " on" : " off") + (button == null ? "" : button.interactable ? " interactable" : " not interactable");
    }

    // Clicks the button that calls the public method of that name on the scene's scripts.
    static void Click(string[] words)
    {
        bool found = false;
        foreach (MonoBehaviour script in scene.SelectMany(o => o.components))
        {
            MethodInfo method = script.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (method != null)
            {
                found = true;
                method.Invoke(script, method.GetParameters().Length == 0 ? null : new object[] { int.Parse(words[1]) });
            }
        }
        if (!found)
        {
            Console.WriteLine("no script has " + words[0]);
        }
    }
}
