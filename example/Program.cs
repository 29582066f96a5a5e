// The example does the host's part of the game on the engine's stand-in: it builds the scenes in
// build order, loads the menu, and turns typed commands into clicks, button presses and time.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Exemplu
{
    /// <summary>
    /// Twelve assets, white then black for each kind, so index 10 is the white king and 11 the
    /// black. Made before any scene, they are never updated or removed by a scene load.
    /// </summary>
    static List<GameObject> prefaburi;
    static GameObject highlight;
    /// <summary>
    /// Keyed by method name, so a scene built again overwrites its entries. An entry from a
    /// replaced scene stays, with a target that tests false.
    /// </summary>
    static readonly Dictionary<string, Action> butoane = new Dictionary<string, Action>();
    /// <summary>
    /// Set only when scene 1 is built; Stare reads them.
    /// </summary>
    static Text ceas1, ceas2;

    public static void Main()
    {
        Porneste();
        Console.WriteLine(Stare());
        string linie;
        while (Player.Running && (linie = Console.ReadLine()) != null)
        {
            Console.WriteLine(Comanda(linie));
        }
    }

    public static void Porneste()
    {
        // Scenes in build order: 0 the menu, 1 the match, and 2 to 4 the result scenes, each with
        // a rematch and a menu button.
        Player.Start(FacePrefaburi,
            () => { Buton(Obiect<start>().StartGame); Buton(Obiect<exitgame>().quitgame); },
            Meci,
            () => { Buton(Obiect<REVANSA>().Revansa); Buton(Obiect<menu>().meniu); },
            () => { Buton(Obiect<Revansa2>().revansa2); Buton(Obiect<menu2>().meniu2); },
            () => { Buton(Obiect<Revansa3>().revansa3); Buton(Obiect<menu3>().meniu3); });
    }

    // Runs one typed command and returns what the scene then shows.
    public static string Comanda(string linie)
    {
        string[] c = linie.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (c.Length == 3 && c[0] == "click" && int.TryParse(c[1], out int x) && int.TryParse(c[2], out int y))
        {
            // The half unit moves the point from the square's corner to its middle: click 4 1 is
            // screen point 4.5, 1.5, which the camera takes to world x 4.5, z 1.5.
            Input.mousePosition = new Vector3(x + 0.5f, y + 0.5f, 0);
            Player.Frame(mouseDown: true);
        }
        else if (c.Length == 2 && c[0] == "press")
        {
            // Once its scene is replaced, the button's component is destroyed and tests false, so
            // the command is refused and no frame runs.
            if (!butoane.TryGetValue(c[1], out Action buton) || !(UnityEngine.Object)buton.Target)
                return "no button calls " + c[1] + " in scene " + SceneManager.GetActiveScene().buildIndex;
            Player.Frame(button: buton);
        }
        else if (c.Length == 2 && c[0] == "wait" && double.TryParse(c[1], out double secunde))
        {
            // Runs 64 frames a second, rounded: wait 30 runs 1920 frames, and a negative wait or
            // one under half a frame runs none.
            for (long i = (long)Math.Round(secunde / Player.FrameTime); i > 0; i--)
                Player.Frame();
        }
        else
        {
            return "commands: click X Y, press METHOD, wait S";
        }
        return Stare();
    }

    // The scene's build index and, in the match, the board as the scene shows it.
    public static string Stare()
    {
        int scena = SceneManager.GetActiveScene().buildIndex;
        StringBuilder s = new StringBuilder("scene " + scena + "\n");
        if (scena != 1)
            return s.ToString().TrimEnd();
        char[,] patrate = new char[8, 8];
        // Only active objects of the loaded scene are found, so the prefabs, being assets, are not
        // counted.
        foreach (piese p in UnityEngine.Object.FindObjectsOfType<piese>())
        {
            char litera = p switch { Pion => 'P', Cal => 'N', Nebun => 'B', Tura => 'R', Regina => 'Q', _ => 'K' };
            // White is upper case and black lower. The cast drops the fraction, so a piece at x
            // 4.5, z 1.5 fills square 4,1.
            patrate[(int)p.transform.position.x, (int)p.transform.position.z] = p.esteAlb ? litera : char.ToLower(litera);
        }
        // Row 7, black's back row, prints first.
        for (int y = 7; y >= 0; y--)
        {
            s.Append(y);
            for (int x = 0; x < 8; x++)
                s.Append(' ').Append(patrate[x, y] == 0 ? '.' : patrate[x, y]);
            s.Append('\n');
        }
        s.Append("  0 1 2 3 4 5 6 7\nhighlighted:");
        foreach (GameObject h in TablaHighlight.Instance.highlighturi)
            if (h.activeSelf)
                s.Append(' ').Append((int)h.transform.position.x).Append(',').Append((int)h.transform.position.z);
        return s.Append("\nTIMER1 " + ceas1.text + "  TIMER2 " + ceas2.text).ToString();
    }

    // Assets, made before any scene: the pieces in the order tabla.Start spawns them, and the
    // highlight, a blank placeholder.
    static void FacePrefaburi()
    {
        prefaburi = new List<GameObject>
        {
            Piesa<Pion>(true), Piesa<Pion>(false), Piesa<Cal>(true), Piesa<Cal>(false),
            Piesa<Nebun>(true), Piesa<Nebun>(false), Piesa<Tura>(true), Piesa<Tura>(false),
            Piesa<Regina>(true), Piesa<Regina>(false), Piesa<Rege>(true), Piesa<Rege>(false),
        };
        highlight = new GameObject();
    }

    static GameObject Piesa<T>(bool alb) where T : piese, new()
    {
        GameObject go = new GameObject();
        go.AddComponent<T>().esteAlb = alb;
        return go;
    }

    static void Meci()
    {
        GameObject camera = new GameObject();
        camera.AddComponent<Camera>();
        camera.AddComponent<MiscareCamera>();
        // The ray starts at this height, 10.5 above the plane.
        camera.transform.position = new Vector3(4, 10.5f, -9.5f);
        camera.transform.rotation = Quaternion.Euler(40, 0, 0);

        // Start has not run yet: the player starts a scene's behaviours only after its action
        // returns, so these fields are set before it.
        tabla t = Obiect<tabla>();
        t.piesesah = prefaburi;
        t.pieseActive = new List<GameObject>();
        Obiect<TablaHighlight>().prefabHighlight = highlight;

        // The plane spans 0 to 8 in x and z, so clicks such as 9 9 or -1 3 hit nothing.
        GameObject plan = new GameObject { layer = LayerMask.NameToLayer("ChessPlane") };
        plan.transform.position = new Vector3(4, 0, 4);
        plan.transform.localScale = new Vector3(8, 1, 8);

        Obiect<TIMER1>().Timer = ceas1 = Obiect<Text>();
        Obiect<TIMER2>().Timer = ceas2 = Obiect<Text>();
        Buton(Obiect<Madaubatut>().madaubatut);
        Buton(Obiect<Madaubatut2>().madaubatut2);
    }

    static T Obiect<T>() where T : Component, new() => new GameObject().AddComponent<T>();

    // A button whose OnClick calls that method; it goes with its object when the scene is replaced.
    static void Buton(Action onClick) => butoane[onClick.Method.Name] = onClick;
}
