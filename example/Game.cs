// Does the engine's part for the game's scripts: the build list of scenes, each built in code with
// the objects that the scripts find or are handed, and frames driven by commands typed one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets._2D;

public static class Game
{
    /// <summary>
    /// Set by the quitting handler and cleared by Start; while it is true, Main reads no more lines
    /// and a frames command stops early.
    /// </summary>
    private static bool quit;

    /// <summary>
    /// The order of the Scene calls sets each build index: Menu 0, Tangram 1, Next 2, cMaze 3,
    /// Magic 4, Music 5, Game Win 6, mGame Over 7, Tangram Canvas 8 and Character2D 9. These are
    /// the numbers that load, LoadLevel and the printed scene lines use. The static constructor
    /// runs before Main or Start first reach the class, so the list is full before scene 0 loads.
    /// Each delegate runs again on every load of its scene, after LoadScene has cleared the old
    /// objects.
    /// </summary>
    static Game()
    {
        Scene("Menu", delegate
        {
            Ui<ClickExit>(new GameObject("Menu"));
            new GameObject("Spinner").AddComponent<Spin>();
        });
        Scene("Tangram", delegate
        {
            Collider cursor = new GameObject("Cursor").AddComponent<Collider>();
            cursor.size = new Vector3(0.1f, 0.1f, 0.1f);
            cursor.isTrigger = true;
            cursor.gameObject.AddComponent<Mouse>();
            // Each piece sits at y 4 with its slot at y -4 in the same column, the columns 2 apart
            // from -6 to 6, and the piece's Target is that slot's transform.
            Piece("Square", -6).AddComponent<Square>().Target = Slot<TSquare>("TSquare", -6);
            Piece("Trap", -4).AddComponent<Trap>().Target = Slot<TTrap>("TTrap", -4);
            Piece("B1", -2).AddComponent<B1>().Target = Slot<TB1>("TB1", -2);
            Piece("B2", 0).AddComponent<B2>().Target = Slot<TB2>("TB2", 0);
            Piece("M", 2).AddComponent<M>().Target = Slot<TM>("TM", 2);
            Piece("S1", 4).AddComponent<S1>().Target = Slot<TS1>("TS1", 4);
            Piece("S2", 6).AddComponent<S2>().Target = Slot<TS2>("TS2", 6);
            Hearts();
        });
        Scene("Next", delegate
        {
            Ui<Next>(new GameObject("Next"));
        });
        Scene("cMaze", delegate
        {
            GameObject player = Make("Player", 198, 977, -34);
            player.AddComponent<Rigidbody2D>();
            player.AddComponent<Collider2D>();
            player.AddComponent<Animator>();
            PlayerController controller = player.AddComponent<PlayerController>();
            controller.moveSpeed = 5;
            controller.jumpHeight = 8;
            controller.climbSpeed = 3;
            // The check is centred on the player itself. The ground at y 976 is 1 high, so its top
            // is at 976.5; a player centred at 977 is |977 - 976| - 0.5 = 0.5 from the box, within
            // the 0.55 radius. The mask 1 << 8 (256) picks out only layer 8, the ground's.
            controller.groundCheck = player.transform;
            controller.groundCheckRadius = 0.55f;
            controller.whatIsGround = 1 << 8;
            // The ground spans x 196 to 216, under the player's start, the ladder, the lever and
            // the box.
            Ground(206, 976, 20);
            // The ladder box spans x 202 to 204 and y 977 to 983, so a 1-wide player overlaps it
            // while its centre is less than 1.5 from x 203.
            Trigger("Ladder", 203, 980, 2, 6).AddComponent<LadderZone>();
            Lever lever = Trigger("Lever", 207, 977.5f, 1, 1).AddComponent<Lever>();
            lever.pole = Make("Pole", 207, 978.5f, 0).transform;
            Trigger("Box", 212, 977, 1, 1).AddComponent<BoxCollect>();
            SlidingTrapDoor door = Make("TrapDoor", 210, 985, 0).AddComponent<SlidingTrapDoor>();
            door.other = Make("DoorTarget", 214, 985, 0).transform;
            door.speed = 2;
            Hearts();
        });
        Scene("Magic", delegate
        {
            Ui<Magic>(new GameObject("Magic"));
            Hearts();
        });
        Scene("Music", delegate
        {
            GameObject game = new GameObject("Music");
            game.AddComponent<AudioSource>();
            game.AddComponent<music>();
            Ui<MusicButtons>(game).wrong = new AudioClip { name = "wrong" };
            Ui<NewBehaviourScript>(new GameObject("NextScreen"));
            Hearts();
        });
        Scene("Game Win", delegate
        {
            Ui<GameWin>(new GameObject("GameWin"));
        });
        Scene("mGame Over", delegate
        {
            Ui<GameOver>(new GameObject("GameOver"));
        });
        Scene("Tangram Canvas", delegate
        {
            Ui<tangramcanvas>(new GameObject("Canvas"));
        });
        Scene("Character2D", delegate
        {
            GameObject character = Make("Character", 0, 1, 0);
            character.AddComponent<Rigidbody2D>();
            character.AddComponent<Collider2D>();
            // GetComponent finds a PlatformerCharacter2D only if adding the control brought one
            // along, as AddComponent does for each RequireComponent on the type. The int mask
            // becomes a LayerMask through its implicit conversion.
            character.AddComponent<Platformer2DUserControl>().GetComponent<PlatformerCharacter2D>().whatIsGround = 1 << 8;
            Ground(0, 0, 20);
        });
        // Prints each load as "scene index name", for example "scene 3 cMaze", the text the tests
        // look for.
        SceneManager.sceneLoaded += delegate(int index, string name)
        {
            Console.WriteLine("scene " + index + " " + name);
        };
        // Both Main and the frames loop check the flag, so a quit in the middle of a command skips
        // the frames left.
        Application.quitting += delegate
        {
            Console.WriteLine("quit");
            quit = true;
        };
    }

    public static void Main()
    {
        Start();
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
            Run(line);
    }

    // Releases every key and loads scene 0.
    public static void Start()
    {
        // Cleared first so that a new run can follow a quit. Releasing a held key queues a key-up
        // that the next frame reports; keys that are not held are left alone.
        quit = false;
        foreach (KeyCode key in Enum.GetValues(typeof(KeyCode)))
            Input.SetKey(key, false);
        SceneManager.LoadScene(0);
    }

    public static void Run(string line)
    {
        // rest is everything after the first space, so "load Game Win" gives the name "Game Win".
        // With no space, IndexOf returns -1 and rest is the whole line.
        string[] words = line.Split(' ');
        string rest = line.Substring(line.IndexOf(' ') + 1);
        int number;
        switch (words[0])
        {
            case "load":
                // A number is taken as a build index, anything else as a name. A name not in the
                // list gives -1, on which LoadScene throws. The load happens at once, not at the
                // end of a frame as with LoadLevel.
                SceneManager.LoadScene(int.TryParse(rest, out number) ? number : SceneManager.buildList.FindIndex(scene => scene.Key == rest));
                break;
            case "mouse":
                // The invariant culture reads "0.5" with a dot whatever the machine's culture; z
                // is always 0.
                Input.mousePosition = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), 0);
                break;
            case "down":
            case "up":
                // rest must be a KeyCode member name as written, such as Escape or Mouse0;
                // anything else makes Enum.Parse throw.
                Input.SetKey(Enum.Parse<KeyCode>(rest), words[0] == "down");
                break;
            case "click":
                // Ui names each button's object after its field, so "click Play" finds the object
                // made for the field Play. If several match, the first in the scene wins.
                GameObject button = SceneManager.objects.Find(o => o.name == rest && o.GetComponent<Button>() != null);
                if (button == null)
                    Console.WriteLine("no button " + rest);
                else
                    button.GetComponent<Button>().onClick.Invoke();
                break;
            case "frames":
                // Each frame is 0.02 seconds, so "frames 50" is one second. The count is parsed
                // again on every pass.
                for (int i = 0; i < int.Parse(rest) && !quit; i++)
                    SceneManager.Frame(0.02f);
                break;
            case "show":
                foreach (GameObject gameObject in SceneManager.objects.ToArray())
                    Console.WriteLine(gameObject.name + Fields(gameObject));
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    /// <summary>
    /// Shows public instance fields only, not properties. A null value, or one of a type not in the
    /// switch, is left out. For example, a Transform at (1, 2, 0) adds "
    /// Transform.position=1.00,2.00,0.00".
    /// </summary>
    private static string Fields(GameObject gameObject)
    {
        string text = "";
        foreach (Component component in gameObject.components)
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object value = field.GetValue(component);
                string shown = value switch
                {
                    float f => Number(f),
                    Vector2 v => Number(v.x) + "," + Number(v.y),
                    Vector3 v => Number(v.x) + "," + Number(v.y) + "," + Number(v.z),
                    Quaternion q => Number(q.eulerAngles.x) + "," + Number(q.eulerAngles.y) + "," + Number(q.eulerAngles.z),
                    Color c => Number(c.r) + "," + Number(c.g) + "," + Number(c.b) + "," + Number(c.a),
                    bool or int or string => value.ToString(),
                    Sprite s when component is Image => s.name,
                    _ => null
                };
                if (shown != null)
                    text += " " + component.GetType().Name + "." + field.Name + "=" + shown;
            }
        return text;
    }

    private static string Number(float f)
    {
        // Two decimals with a dot in every culture: 0.5 gives "0.50" and 10 gives "10.00".
        return f.ToString("0.00", CultureInfo.InvariantCulture);
    }

    private static void Scene(string name, Action build)
    {
        // Appends, so a scene's index is the number of scenes added before it.
        SceneManager.buildList.Add(new KeyValuePair<string, Action>(name, build));
    }

    private static GameObject Make(string name, float x, float y, float z)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.position = new Vector3(x, y, z);
        return gameObject;
    }

    // Adds the script and gives each of its Button fields a button named as the field.
    private static T Ui<T>(GameObject gameObject) where T : Component
    {
        // GetFields() with no flags returns public fields, both instance and static. The Image
        // goes on before the Button, so the Button's image property, which looks on its own
        // object, finds it.
        T script = gameObject.AddComponent<T>();
        foreach (FieldInfo field in typeof(T).GetFields())
            if (field.FieldType == typeof(Button))
            {
                GameObject button = new GameObject(field.Name);
                button.AddComponent<Image>();
                field.SetValue(script, button.AddComponent<Button>());
            }
        return script;
    }

    private static void Hearts()
    {
        // Sprites are empty objects here, told apart only by name; the tests read the name of the
        // Image's sprite.
        GameObject hearts = new GameObject("Lives");
        hearts.AddComponent<Image>();
        Lives lives = hearts.AddComponent<Lives>();
        lives.Health1 = new Sprite { name = "Health1" };
        lives.Health2 = new Sprite { name = "Health2" };
        lives.Health3 = new Sprite { name = "Health3" };
    }

    private static GameObject Piece(string name, float x)
    {
        // A solid 1 by 1 by 1 box at y 4, which the cursor's trigger box can overlap.
        GameObject piece = Make(name, x, 4, 0);
        piece.AddComponent<Collider>();
        return piece;
    }

    private static Transform Slot<T>(string name, float x) where T : Component
    {
        // The slot gets the given script and a trigger box at y -4. Its transform is returned so
        // that it can become a piece's Target.
        GameObject slot = Make(name, x, -4, 0);
        slot.AddComponent<T>();
        slot.AddComponent<Collider>().isTrigger = true;
        return slot.transform;
    }

    private static void Ground(float x, float y, float width)
    {
        // The box is one unit high, so its top is y + 0.5, which is 976.5 for the maze's ground at
        // 976.
        GameObject ground = Make("Ground", x, y, 0);
        ground.layer = 8;
        ground.AddComponent<Collider2D>().size = new Vector2(width, 1);
    }

    private static GameObject Trigger(string name, float x, float y, float width, float height)
    {
        // A trigger overlaps another box when their centres are less than half the summed sizes
        // apart on each axis.
        GameObject trigger = Make(name, x, y, 0);
        Collider2D box = trigger.AddComponent<Collider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = true;
        return trigger;
    }
}
