// The start: it does the Unity host's part for the game's scripts and no more. It builds each scene
// in code by the build index that the scripts load, then reads standard input, a line a frame, until
// the input ends or the game quits. Missing art is a placeholder named after its field.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Every component the builders add through Add, kept until Build has filled its missing art.
    /// Build clears it after each scene, so a later scene never revisits components of a dropped
    /// one.
    /// </summary>
    private static readonly List<Component> made = new List<Component>();

    /// <summary>
    /// Start loads the menu before any input is read. The loop tests quitting before each read, so
    /// a Quit raised during a frame ends the run before the next line is taken.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while (!Engine.quitting && (line = Console.ReadLine()) != null)
        {
            Command(line);
        }
    }

    /// <summary>Loads scene 0, the menu.</summary>
    public static void Start()
    {
        Engine.Build = Build;
        Engine.Load(0);
    }

    /// <summary>One typed line: wait [N], click X Y, key NAME, hit A B or show.</summary>
    public static void Command(string line)
    {
        // Runs of spaces give no empty words. An empty or all-space line counts as wait and runs a
        // single frame.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int frames = 1;
        switch (words.Length == 0 ? "wait" : words[0])
        {
            case "wait":
                // A count that fails to parse leaves frames at 0, because TryParse writes 0 on
                // failure, so the message prints and no frame runs. A negative count also runs
                // none.
                if (words.Length > 1 && !int.TryParse(words[1], out frames))
                {
                    Console.WriteLine("wait takes a number of frames");
                }
                for (int n = 0; n < frames; n++)
                {
                    Engine.Frame();
                }
                break;
            case "click":
                // The invariant culture makes 860.5 parse the same on any machine. Y counts down
                // from the top, as Engine.Frame expects.
                if (words.Length < 3 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
                    || !float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
                {
                    Console.WriteLine("click takes X and Y");
                    break;
                }
                Engine.Frame(clickAt: (x, y));
                break;
            case "key":
                // Enum.TryParse also accepts numbers such as 7, which IsDefined then refuses, and
                // it is case-sensitive, so "escape" fails. None is refused because a frame given
                // None presses no key.
                if (words.Length < 2 || !Enum.TryParse(words[1], out KeyCode key) || !Enum.IsDefined(key) || key == KeyCode.None)
                {
                    Console.WriteLine("key takes Escape or P");
                    break;
                }
                Engine.Frame(key: key);
                break;
            case "hit":
                // Find sees only live objects, so a destroyed, inactive or prefab object's name
                // gives null and the message.
                GameObject a = words.Length > 1 ? GameObject.Find(words[1]) : null;
                GameObject b = words.Length > 2 ? GameObject.Find(words[2]) : null;
                if (a == null || b == null)
                {
                    Console.WriteLine("hit takes the names of two objects in the scene");
                    break;
                }
                // Both collision messages run at once, outside any frame. The frame after them
                // carries out the destroys and level loads they asked for.
                Engine.Collide(a, b);
                Engine.Frame();
                break;
            case "show":
                Engine.Frame(showAll: true);
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    /// <summary>
    /// Engine.Load calls this after clearing the scene. Scene 0 is the menu, and every other index
    /// gets the same level layout.
    /// </summary>
    private static void Build(int level)
    {
        if (level == 0)
        {
            BuildMenu();
        }
        else
        {
            BuildLevel(level);
        }
        foreach (Component c in made)
        {
            // GetFields returns only public fields, so a private art field stays null.
            foreach (FieldInfo field in c.GetType().GetFields())
            {
                // An array field is judged by its element type, so new Texture[6] in imageArray
                // gets six placeholders named imageArray[0] to imageArray[5].
                Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
                if (type != typeof(Texture) && type != typeof(GUIStyle) && type != typeof(Sprite) && type != typeof(AudioClip))
                {
                    continue;
                }
                // Slots that already hold an object keep it; only null slots get a placeholder.
                if (field.GetValue(c) is Array array)
                {
                    for (int n = 0; n < array.Length; n++)
                    {
                        array.SetValue(array.GetValue(n) ?? Placeholder(type, field.Name + "[" + n + "]"), n);
                    }
                }
                else if (field.GetValue(c) == null)
                {
                    // A null single field gets a placeholder named after the field, so GUI and
                    // sound lines print that field's name.
                    field.SetValue(c, Placeholder(type, field.Name));
                }
            }
        }
        made.Clear();
    }

    /// <summary>
    /// GUIStyle is not a UnityEngine.Object, so it is built directly. Each other type is created
    /// through its parameterless constructor and then named.
    /// </summary>
    private static object Placeholder(Type type, string name)
    {
        if (type == typeof(GUIStyle))
        {
            return new GUIStyle { name = name };
        }
        UnityEngine.Object placeholder = (UnityEngine.Object)Activator.CreateInstance(type);
        placeholder.name = name;
        return placeholder;
    }

    /// <summary>
    /// Components added here are recorded for Build's placeholder pass. Those added straight
    /// through AddComponent, such as the rocket's Rigidbody, are not recorded.
    /// </summary>
    private static T Add<T>(GameObject go) where T : Component, new()
    {
        T c = go.AddComponent<T>();
        made.Add(c);
        return c;
    }

    /// <summary>
    /// The child's position is relative to the parent, and the child counts as live only while the
    /// parent is active.
    /// </summary>
    private static GameObject Child(string name, GameObject parent)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }

    private static void BuildMenu()
    {
        GameObject go = new GameObject("menu");
        menu m = Add<menu>(go);
        // GUISkin is not one of the four filled types, so the skin is built by hand, and its one
        // custom style gets the name Build would give it.
        m.guiSkin = new GUISkin { customStyles = new[] { new GUIStyle { name = "customStyles[0]" } } };
        m.imageArray = new Texture[6];
        m.lockimage = new Texture[6];
        m.audio = Add<AudioSource>(go);
        // A bare object; the tests read its activeSelf after the music setting changes.
        m.music = new GameObject("music");
        Add<GoogleMobileAdsDemoScript>(new GameObject("banner"));
        Add<LeadboltAd2>(new GameObject("leadbolt"));
    }

    private static void BuildLevel(int level)
    {
        GameObject gui = new GameObject("gui");
        GameGUI gameGUI = Add<GameGUI>(gui);
        gameGUI.i = level;
        gameGUI.Wall = new GameObject("Wall");
        // Starts inactive. The tests see it turn active when the pause or game-over overlay is up.
        gameGUI.Wall.SetActive(false);
        Add<GameControl>(gui);
        Add<GoogleMobileAdsDemoScript>(new GameObject("banner"));

        // Tagged Player so that tag lookups and collisions can recognise it.
        GameObject player = new GameObject("player") { tag = "Player" };
        Add<PlayerControl>(player);
        Add<Animator>(player);
        GameObject gun = Child("gun", player);
        // One unit right of the player, so with the player at the origin, rockets appear at (1, 0,
        // 0).
        gun.transform.localPosition = new Vector3(1f, 0f, 0f);
        // The prefab stays out of the scene. Because rocket holds its Rigidbody, Instantiate
        // returns the clone's Rigidbody, and the engine then moves that clone by its velocity each
        // frame.
        Add<Gun>(gun).rocket = Engine.Prefab("rocket", "Bullet").AddComponent<Rigidbody>();
        // The camera sits ten units behind the player on z.
        Add<FollowPlayer>(new GameObject("camera")).offset = new Vector3(0f, 0f, -10f);

        GameObject enemy = new GameObject("enemy");
        enemy.transform.position = new Vector3(-5f, 0f, 0f);
        Add<SpriteRenderer>(enemy);
        Add<SpriteRenderer>(Child("body", enemy));
        Enemy2 enemy2 = Add<Enemy2>(enemy);
        // One null slot, which Build fills with a clip named deathClips[0].
        enemy2.deathClips = new AudioClip[1];
        enemy2.explosion = Engine.Prefab("explosion", "Untagged");
        enemy2.hundredPointsUI = Engine.Prefab("hundredPointsUI", "Untagged");

        // The platform starts three units below the origin.
        Add<move>(new GameObject("platform")).transform.position = new Vector3(0f, -3f, 0f);
        Add<Pauser>(new GameObject("pauser"));
        // Bare objects that exist only for their tags, as targets for hit commands.
        new GameObject("exit") { tag = "Exit" };
        new GameObject("barrier") { tag = "Wall" };
    }
}
