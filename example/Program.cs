// Host: builds the scene that Unity would load, runs a frame after each typed command and prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
    /// <summary>
    /// Every object made by Make, in creation order, which is also the order of Start, Update and
    /// printing.
    /// </summary>
    public List<GameObject> objects = new List<GameObject>();
    /// <summary>
    /// Objects already sent Start; HashSet.Add returns false for a repeat, so each object gets
    /// Start once, on its first frame active in the hierarchy.
    /// </summary>
    public HashSet<GameObject> started = new HashSet<GameObject>();
    public List<GameObject> screens = new List<GameObject>();
    public GameObject player;
    public TextWriter output;
    public bool quit;

    public static void Main()
    {
        new Program(Console.Out).Run(Console.In);
    }

    public Program(TextWriter output)
    {
        this.output = output;
        // Invariant culture keeps float parsing in Command and printed numbers on a dot decimal
        // point, whatever the machine's settings.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Input and the other static classes outlive a Program, so each new one resets them
        // instead of inheriting another instance's state.
        Input.Clear();
        Time.deltaTime = 0.02f;
        Cursor.visible = true;
        Application.quitting = () => quit = true;
        player = Make("Player");
        player.tag = "Player";
        player.AddComponent<Collider>();
        PlayerChar playerChar = player.AddComponent<PlayerChar>();
        playerChar.moveSpeed = 50;
        GameObject camera = Make("Main Camera");
        Camera.main = camera.AddComponent<Camera>();
        camera.AddComponent<CameraMove>().rotateSpeed = 100;
        playerChar.playerUI = Make("PlayerUI");
        Canvas playerCanvas = playerChar.playerUI.AddComponent<Canvas>();
        UIHandler ui = playerChar.playerUI.AddComponent<UIHandler>();
        ui.textElement = playerChar.playerUI.AddComponent<Text>();
        playerChar.objectives = Make("Objectives");
        Text objective = playerChar.objectives.AddComponent<Text>();
        objective.text = "Zoek het eerste huisje";
        playerChar.quitScreen = Make("QuitScreen", null, false);
        GameObject endUI = Make("EndUI", null, false);
        screens.AddRange(new[] { playerChar.playerUI, playerChar.objectives, playerChar.quitScreen, endUI });
        StoryHandler story = Make("StoryHandler").AddComponent<StoryHandler>();
        story.screenText = ui;
        story.PlayerUI = playerCanvas;
        story.EndUI = endUI.AddComponent<Canvas>();
        story.allTexts = new List<string>();
        Make("Trig1").AddComponent<Trig1>().storyHandler = story;
        // Exit n gets areaNum n - 1 (areas 0 to 3); for n = 2 the exit destination is (20, 0, 10)
        // and the house destination is (200, 0, 0).
        for (int n = 1; n <= 4; n++)
        {
            Exit1 exit = Make("Exit" + n).AddComponent<Exit1>();
            exit.areaNum = n - 1;
            exit.destination = new Transform { position = new Vector3(10 * n, 0, 10) };
            exit.storyHandler = story;
            exit.player = player;
            exit.ui = ui;
            exit.sign = Make("Sign" + n).AddComponent<Canvas>();
            Make("Sign" + n + " Image", exit.sign.gameObject).AddComponent<Image>();
            exit.objective = objective;
            exit.newObj = n < 4 ? "Zoek huisje " + (n + 1) : "Maak de toets";
            House1Trig house = Make("House" + n).AddComponent<House1Trig>();
            house.destination = new Transform { position = new Vector3(100 * n, 0, 0) };
            house.player = player;
            house.ui = ui;
            house.exit1 = exit;
        }
        EndTest endTest = endUI.AddComponent<EndTest>();
        endTest.PlayerUI = playerCanvas;
        // Each panel name must also be a public field of EndTest, which GetField finds by name.
        // Only StartPanel starts active, and as children of EndUI no panel is active in the
        // hierarchy before EndUI is.
        foreach (string panel in new[] { "StartPanel", "AttitudePanel", "VaardighedenPanel", "InfoPanel", "Didactisch1Panel", "Didactisch2Panel", "LaatstePanel", "Uitslag" })
        {
            screens.Add(Make(panel, endUI, panel == "StartPanel"));
            typeof(EndTest).GetField(panel).SetValue(endTest, screens.Last());
        }
        endTest.uitslagText = endTest.Uitslag.AddComponent<Text>();
    }

    /// <summary>
    /// Registers each object and links parent and child both ways, because Transform.parent is a
    /// plain field that does not update children.
    /// </summary>
    GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject made = new GameObject(name);
        made.SetActive(active);
        made.transform.parent = parent?.transform;
        parent?.transform.children.Add(made.transform);
        objects.Add(made);
        return made;
    }

    /// <summary>
    /// The first frame runs before any input, sending Start and printing the opening screen. After
    /// that each recognised command gets one frame and an unknown one only a message. Once quit is
    /// set, no more lines are read.
    /// </summary>
    public void Run(TextReader input)
    {
        Frame();
        string line;
        while (!quit && (line = input.ReadLine()) != null)
        {
            if (!Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
            {
                output.WriteLine("Unknown command: " + line);
            }
            else if (!quit)
            {
                Frame();
            }
        }
        if (quit)
        {
            output.WriteLine("The program has quit.");
        }
    }

    /// <summary>
    /// An empty line gives null from FirstOrDefault and so returns false. words[1] is tried both as
    /// an object name and, with words[2], as a float pair: look 1.5 0 sets x = 1.5 and y = 0, while
    /// look 1 has two words and is unknown.
    /// </summary>
    bool Command(string[] words)
    {
        GameObject target = words.Length > 1 ? objects.Find(o => o.name == words[1]) : null;
        float x = 0;
        float y = 0;
        bool axes = words.Length == 3 && float.TryParse(words[1], out x) && float.TryParse(words[2], out y);
        int number = 0;
        switch (words.FirstOrDefault())
        {
            case "key" when words.Length == 1:
                // Input set here lasts one frame, because Frame clears it after Update.
                Input.anyKey = true;
                return true;
            case "esc" when words.Length == 1:
                Input.buttons.Add("Cancel");
                return true;
            case "look" when axes:
                Input.axes["Mouse X"] = x;
                Input.axes["Mouse Y"] = y;
                return true;
            case "walk" when axes:
                Input.axes["Horizontal"] = x;
                Input.axes["Vertical"] = y;
                return true;
            // The when clause guards both words; the player's Collider is the trigger argument.
            case "enter" or "leave" when target != null && words.Length == 2:
                target.SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", player.GetComponent<Collider>());
                return true;
            // The third word names the method, and an optional fourth integer is its argument,
            // else 0: click EndUI AddPoint1 3 passes 3.
            case "click" when target != null && (words.Length == 3 || words.Length == 4 && int.TryParse(words[3], out number)):
                target.SendMessage(words[2], number);
                return true;
        }
        return false;
    }

    void Frame()
    {
        // The active set is taken once, so objects activated during Start or Update wait for the
        // next frame, and every newly active object gets Start before any object gets Update.
        List<GameObject> shown = objects.Where(o => o.activeInHierarchy).ToList();
        foreach (GameObject o in shown.Where(started.Add))
        {
            o.SendMessage("Start");
        }
        foreach (GameObject o in shown)
        {
            o.SendMessage("Update");
        }
        Input.Clear();
        Print();
    }

    void Print()
    {
        output.WriteLine("---");
        // Texts print only from active objects; the images below print regardless.
        foreach (Text text in objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Text>()).Where(t => t != null))
        {
            output.WriteLine(text.gameObject.name + ": " + text.text);
        }
        output.WriteLine("Shown: " + string.Join(", ", screens.Where(s => s.activeInHierarchy).Select(s => s.name)));
        foreach (Image sign in objects.Select(o => o.GetComponent<Image>()).Where(i => i != null))
        {
            output.WriteLine(sign.gameObject.name + ": " + sign.color);
        }
        output.WriteLine("Player: " + player.transform.position);
        output.WriteLine("Camera: " + Camera.main.transform.rotation.eulerAngles);
        output.WriteLine("Cursor: " + (Cursor.visible ? "shown" : "hidden"));
    }
}
