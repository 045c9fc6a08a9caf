// Does Unity's part for the scripts: builds what the game's scene would hold, runs the frames, and hands
// the player's button presses and keys to the scripts, read from standard input a line each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Load must run before Main's loop: Click and Print read the fields it fills, and
/// GameManager.instance, which GameManager's Awake sets during it.
/// </summary>
public static class Program
{
    /// <summary>The panels that hold an object in the scene; the other objects stand on the canvas.</summary>
    static readonly Dictionary<string, string> Parents = new Dictionary<string, string>
    {
        { "JarPanel", "DailyRewardPanel" }, { "OpeningAnimation", "DailyRewardPanel" }, { "AddCoinsText", "DailyRewardPanel" },
        { "ComeBackText", "DailyRewardPanel" }, { "RewardCoinsDeactivate", "OpeningAnimation" }, { "PlanetName", "LevelsPanel" },
        { "PlanetImg", "LevelsPanel" }, { "PlanetDescription", "LevelsPanel" }, { "StageNoInfo", "LevelsPanel" },
        { "UnlockedInStageInfo", "LevelsPanel" }, { "HighScores", "ModesPanel" }, { "scoreMain", "MenuPanel" },
        { "shopCoinsText", "shopPanel" },
    };

    /// <summary>The objects of GameObject fields that the scene saves shown; it saves the other panels and
    /// popups hidden, for the scripts to show.</summary>
    static readonly string[] Shown = { "NoAdsButton", "RewardCoinsDeactivate" };

    /// <summary>Clears the world and builds the scene; answers its UIController.</summary>
    public static UIController Load()
    {
        // Empties the object list, the pending Invokes and the frame steps, so a second Load
        // starts from nothing; saved PlayerPrefs stay.
        Host.Clear();
        var canvas = new GameObject("Canvas");
        // UserData and SolvavanDictionary go on the canvas first, so they are already there when
        // UIController is added and its Awake runs.
        canvas.AddComponent<UserData>();
        canvas.AddComponent<SolvavanDictionary>();
        var ui = canvas.AddComponent<UIController>();
        var manager = new GameObject("GameManager").AddComponent<GameManager>();
        var audio = new GameObject("AudioController").AddComponent<AudioController>();
        // Filled here so the loop below, which fills only null fields, leaves it alone.
        audio.audio = audio.gameObject.AddComponent<AudioSource>();
        new GameObject("Main Camera").AddComponent<Camera>().gameObject.AddComponent<AudioListener>();
        var made = new Dictionary<string, GameObject> { { "Canvas", canvas } };
        foreach (MonoBehaviour script in new MonoBehaviour[] { ui, manager, audio })
        {
            // Only public instance fields declared on the script's own class and still null: a
            // value-type field boxes to non-null and is skipped, as is one that the script's Awake
            // already set.
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(f => f.GetValue(script) == null))
            {
                field.SetValue(script, Make(field.FieldType, field.Name, made));
            }
        }
        for (int i = 1; i <= 9; i++)
        {
            // Children are added in this order, so under each jar GetChild(0) is Chest, then
            // Light, Mask, BG, NumberText, Reward and Black at 6; Open and Coin sit one level
            // down.
            Transform jar = Child(ui.JarPanel, "Jar" + i, typeof(Button)).transform;
            Child(Child(jar, "Chest", typeof(Image)).transform, "Open", null);
            Child(jar, "Light", null);
            Child(jar, "Mask", typeof(Image));
            Child(jar, "BG", typeof(Image));
            Child(jar, "NumberText", typeof(TextMeshProUGUI));
            Child(Child(jar, "Reward", typeof(Text)).transform, "Coin", null);
            Child(jar, "Black", null);
        }
        ui.PlanetImg.gameObject.AddComponent<Button>();
        Child(ui.PlanetImg.transform, "Play", null);
        Child(ui.PopupPanel.transform, "noCoin", null);
        ui.OpeningAnimation.AddComponent<Animator>();
        return ui;
    }

    /// <summary>What the scene holds for a field: an object named after it, or one with its component; a blank
    /// sprite or clip; an array of them.</summary>
    static object Make(Type type, string name, Dictionary<string, GameObject> made)
    {
        if (type.IsArray)
        {
            // PlanetsImg gets 23 elements and any other array 8, each made by recursion under the
            // field name plus its index, such as Clip0 to Clip7.
            var array = Array.CreateInstance(type.GetElementType(), name == "PlanetsImg" ? 23 : 8);
            for (int i = 0; i < array.Length; i++)
            {
                array.SetValue(Make(type.GetElementType(), name + i, made), i);
            }
            return array;
        }
        if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
        {
            // A type that is neither a GameObject nor a component, such as Sprite or AudioClip, is
            // built with its parameterless constructor and given the field's name.
            var asset = (Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }
        // Trailing digits are cut first, so elements share their field's parent: HighScores3 gives
        // HighScores, under ModesPanel, and a name not in Parents goes on Canvas. made[parent]
        // throws KeyNotFoundException unless the parent's field was made earlier.
        string parent = Parents.GetValueOrDefault(name.TrimEnd("0123456789".ToCharArray()), "Canvas");
        Component part = Child(made[parent].transform, name, type == typeof(GameObject) || type == typeof(Transform) ? null : type);
        made[name] = part.gameObject;
        // Objects for component fields start active; a GameObject field starts hidden unless it is
        // in Shown, so GameManager's LevelCompletePanel begins inactive.
        part.gameObject.SetActive(type != typeof(GameObject) || Shown.Contains(name));
        return type == typeof(GameObject) ? part.gameObject : part;
    }

    /// <summary>A new object under parent: answers its component, else its transform.</summary>
    static Component Child(Transform parent, string name, Type component)
    {
        var child = new GameObject(name);
        child.transform.parent = parent;
        return component == null ? child.transform : child.AddComponent(component);
    }

    public static void Main()
    {
        UIController ui = Load();
        bool quit = false;
        Application.quitting += () => quit = true;
        // One frame runs before the first print, so every script's Start and first Update have
        // run.
        Host.Run(0);
        Print(ui);
        // Stops at end of input, or once Application.Quit has raised quitting during the last
        // command's frames.
        for (string line; !quit && (line = Console.ReadLine()) != null;)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            Console.WriteLine("> " + line);
            if (words[0] == "esc")
            {
                // The key is down only in the frame that runs after the command.
                Host.Press(KeyCode.Escape);
            }
            else if (words[0] == "wait")
            {
                // Whole frames of 0.05 s pass until the time is reached, so wait 1 runs about 20
                // frames, before the one frame every command gets.
                Host.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
            }
            else if (words[0] == "NoAdsCallBack")
            {
                Console.WriteLine("The store reports no purchase, so NoAdsCallBack is not called.");
            }
            else
            {
                Click(ui, words);
            }
            Host.Run(0);
            Print(ui);
        }
    }

    /// <summary>Calls a public method of UIController as a button's OnClick does.</summary>
    static void Click(UIController ui, string[] words)
    {
        // A method matches by name and by taking one parameter per remaining word; among several
        // matches, the first that GetMethods returns is used.
        MethodInfo method = typeof(UIController).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
            .FirstOrDefault(m => m.Name == words[0] && m.GetParameters().Length == words.Length - 1);
        if (method == null)
        {
            Console.WriteLine("No such button: " + string.Join(" ", words));
            return;
        }
        method.Invoke(ui, method.GetParameters().Select((p, i) => Argument(ui, p.ParameterType, words[i + 1])).ToArray());
    }

    /// <summary>
    /// A GameObject parameter is read from the public UIController field of that name, an enum is
    /// parsed by member name, and anything else goes through Convert.ChangeType in the invariant
    /// culture, so "1.5" parses with a dot on any machine.
    /// </summary>
    static object Argument(UIController ui, Type type, string word) =>
        type == typeof(GameObject) ? typeof(UIController).GetField(word).GetValue(ui)
        : type.IsEnum ? Enum.Parse(type, word)
        : Convert.ChangeType(word, type, CultureInfo.InvariantCulture);

    static void Print(UIController ui)
    {
        // Gathers every public field, instance or static, of both scripts that holds a GameObject;
        // fields of component types are not listed.
        var panels = new MonoBehaviour[] { ui, GameManager.instance }
            .SelectMany(s => s.GetType().GetFields().Select(f => f.GetValue(s))).OfType<GameObject>();
        // A panel set active is still left out while any of its parents is hidden.
        Console.WriteLine("Active: " + string.Join(" ", panels.Where(p => p.activeInHierarchy).Select(p => p.name)));
        // FindObjectsOfType sees only objects active in the hierarchy, so texts on hidden panels
        // are left out, and null or empty texts are dropped below.
        var texts = Object.FindObjectsOfType<Text>().Select(t => (t.gameObject.name, t.text))
            .Concat(Object.FindObjectsOfType<TextMeshProUGUI>().Select(t => (t.gameObject.name, t.text)));
        foreach (var (name, text) in texts.Where(t => !string.IsNullOrEmpty(t.text)))
        {
            Console.WriteLine($"  {name}: {text}");
        }
        Console.WriteLine("Coins: " + GameManager.totalPoints);
    }
}
