// The host's part, which the engine plays on a device: builds each level's objects in code, loads the
// first level and plays frames of 1/60 s on typed input until Quit or the end of input.
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Program.Start loads the first level before any input is read, so the first line already acts
    /// on that level's objects. The loop stops once a script calls Application.Quit or standard
    /// input closes. Each line's resulting state is printed.
    /// </summary>
    public static void Main()
    {
        Program.Start();
        string line;
        while (!Engine.quit && ((line = System.Console.ReadLine()) != null))
        {
            System.Console.WriteLine(Program.Play(line));
        }
    }

    public static void Start()
    {
        Engine.Start(Program.Build, "Teaser", "Menu", "Game");
    }

    // Plays one input line, then tells the level and each object active in the hierarchy, with its
    // sprite's name in brackets and its text in quotes.
    public static string Play(string line)
    {
        // Splitting into at most two parts keeps everything after the first space as one argument,
        // so typed text may hold spaces. An empty line matches no case and just plays one frame.
        string[] words = line.Trim().Split(' ', 2);
        string arg = (words.Length > 1) ? words[1] : "";
        int frames = 1;
        switch (words[0])
        {
            case "wait":
                // Seconds become whole frames of Time.deltaTime (1/60 s): "wait 2.5" gives 150
                // frames and "wait 0.1" gives 6. "wait 0" plays no frame, and an argument that
                // isn't a number throws.
                frames = (int)System.Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) / Time.deltaTime);
                break;
            case "tap":
                // The flag stays set until the end of the first frame played below. That frame's
                // GetMouseButtonDown(0) is therefore true even for a bare "tap", whose empty name
                // finds no object.
                Input.touch = true;
                GameObject target = Program.Find(o => (o.name == arg));
                if (target != null)
                {
                    // Both messages go at once, before any frame, to each component of the first
                    // active object with that name.
                    Engine.Send(target, "OnMouseDown");
                    Engine.Send(target, "OnMouseUp");
                }
                break;
            case "key":
                // An unknown key name leaves Input.key at KeyCode.None, since TryParse writes the
                // default on failure.
                System.Enum.TryParse(arg, out Input.key);
                break;
            case "type":
                // GUI.TextArea returns this text during the next frame's OnGUI, and then
                // Engine.Frame clears it.
                GUI.typed = arg;
                break;
            case "enter":
            case "exit":
                // Stands in for physics: the Ring's trigger meets or leaves the current Point.
                GameObject ring = Program.Find(o => (o.name == "Ring"));
                // Only active objects in the scene are searched, so the prefab Point kept out of
                // the scene is never picked.
                GameObject point = Program.Find(o => (o.tag == "Point"));
                if ((ring != null) && (point != null))
                {
                    Engine.Send(ring, (words[0] == "enter") ? "OnTriggerEnter2D" : "OnTriggerExit2D", point.GetComponent(typeof(Collider2D)));
                }
                break;
        }
        // The loop checks quit on each pass, so no frame runs after a script has called
        // Application.Quit.
        for (int i = 0; (i < frames) && !Engine.quit; i++)
        {
            Engine.Frame();
        }
        // Objects are listed in scene order, which is the order they were created in, with objects
        // kept across loads staying ahead. An example is "Game: Back Ring Point Lose".
        return Application.loadedLevelName + ": " + string.Join(" ", Engine.scene.Where(o => o.activeInHierarchy).Select(Program.Describe));
    }

    private static GameObject Find(System.Func<GameObject, bool> match)
    {
        return Engine.scene.FirstOrDefault(o => (o.activeInHierarchy && match(o)));
    }

    private static string Describe(GameObject o)
    {
        SpriteRenderer sprite = (SpriteRenderer)o.GetComponent(typeof(SpriteRenderer));
        TextMesh text = (TextMesh)o.GetComponent(typeof(TextMesh));
        // A sprite named "on" gives "Sound[on]", and a TextMesh whose text is "2" gives
        // BestText"2". A TextMesh with null text still adds an empty pair of quotes.
        return o.name + (((sprite != null) && (sprite.sprite != null)) ? ("[" + sprite.sprite.name + "]") : "") + ((text != null) ? ("\"" + text.text + "\"") : "");
    }

    private static GameObject Prefab(string name)
    {
        GameObject prefab = new GameObject(name);
        // The constructor puts every new object into the scene, so it is taken out before any part
        // is added. Its scripts then get no Main or Awake and no frames, and it serves only as a
        // template for Object.Instantiate.
        Engine.scene.Remove(prefab);
        return prefab;
    }

    private static GameObject MakePoint(GameObject point)
    {
        // The tag lets Play find the scene's Point for "enter" and "exit", and Play passes its
        // Collider2D to the Ring.
        point.tag = "Point";
        point.AddComponent<Point>();
        point.AddComponent<Collider2D>();
        return point;
    }

    // Builds a level's objects with the components and references its scripts need.
    private static void Build(string level)
    {
        // Engine.Load calls this with a scene that holds only the objects kept through
        // DontDestroyOnLoad.
        if (level == "Teaser")
        {
            new GameObject("Logo").AddComponent<Teaser>();
            new GameObject("Banner").AddComponent<Banner>();
            new GameObject("RevMob").AddComponent<StartRevMob>();
            return;
        }
        new GameObject("Back").AddComponent<Back>();
        if (level == "Menu")
        {
            GameObject music = new GameObject("Music");
            music.AddComponent<AudioSource>();
            music.AddComponent<Music>();
            new GameObject("Play").AddComponent<MainMenu>();
            GameObject sound = new GameObject("Sound");
            sound.AddComponent<SpriteRenderer>();
            // AddComponent runs Main and Awake at once, so the sprites set below are still null
            // during them. They are in place by Start in the first frame.
            Volume volume = sound.AddComponent<Volume>();
            volume.on = new Sprite { name = "on" };
            volume.off = new Sprite { name = "off" };
            new GameObject("Stars").AddComponent<StarsButton>();
            new GameObject("VK").AddComponent<VK>();
            new GameObject("Leaderboard").AddComponent<Leaderboard>().LObject = Program.Prefab("Board");
            Promo promo = new GameObject("Promo").AddComponent<Promo>();
            promo.cam1 = new GameObject("MenuCamera");
            promo.cam2 = new GameObject("PromoCamera");
            // PromoOK is a child of this camera, so it stays hidden and gets no frames until the
            // camera is activated.
            promo.cam2.SetActive(false);
            new GameObject("PromoOK", promo.cam2).AddComponent<GUIPromo>();
            GameObject unlocked = new GameObject("Unlocked");
            unlocked.SetActive(false);
            new GameObject("Unlock").AddComponent<PromoUnlock>().gg = unlocked;
            GameObject best = new GameObject("BestText");
            best.AddComponent<TextMesh>();
            new GameObject("Best").AddComponent<HiScore>().f = best;
        }
        if (level == "Game")
        {
            GameObject ring = new GameObject("Ring");
            ring.AddComponent<Collider2D>();
            // The Ring keeps a Point template out of the scene, while the next line puts the first
            // round's Point into the scene.
            ring.AddComponent<GameAI>().Point = Program.MakePoint(Program.Prefab("Point"));
            Program.MakePoint(new GameObject("Point"));
            GameObject lose = new GameObject("Lose");
            lose.AddComponent<Lose>();
            // Retry and Home start hidden; Lose shows them once the round has ended.
            new GameObject("Retry", lose).AddComponent<RetryButton>().gameObject.SetActive(false);
            new GameObject("Home", lose).AddComponent<HomeButton>().gameObject.SetActive(false);
        }
    }
}
