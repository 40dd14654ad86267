/*
 * Creates every object the scripts need, attaches the scripts and sets their public fields, so a
 * run or a test can start any level with one call to Build. Build clears the host first, and each
 * Make registers its object with the host through the GameObject constructor, so Find sees only
 * objects of the latest build. Several scripts share objects: the player's single Animator carries
 * every level's animation flags, and camer, camer2, laptop1, laptop2, car and gamemanager are
 * handed to more than one script.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

// The game's one scene, built in code as the editor's scene holds it: every script of src/ with its fields wired.
public static class Scene
{
    public static void Build(int level)
    {
        // Empties the object list, the saved PlayerPrefs and the clock, so a second Build in the
        // same process starts from nothing. GameManager.isincar is static and is not reset here.
        Host.Load();
        GameObject gamemanager = Make("gamemanager");
        GameObject player = Make("player");
        player.transform.position = new Vector3(190f, 3.19f, 320f);
        Animator anim = player.AddComponent<Animator>();
        GameObject car = Make("car");
        car.transform.position = new Vector3(180f, 3.19f, 320f);
        car.AddComponent<Rigidbody>();
        GameObject camer = Make("camer", false), camer2 = Make("camer2", false);
        GameObject laptop1 = Make("laptop1"), laptop2 = Make("laptop2", false);
        // Make<Canvas> returns the component. lvl2 keeps the Canvas, and lvl9 keeps the object
        // itself.
        GameObject rcccanvas = Make<Canvas>("rcccanvas", false).gameObject;

        GameManager gm = gamemanager.AddComponent<GameManager>();
        gm.Level = level;
        // Seconds left to play. GameManager.Update counts this down and sets damage when it
        // reaches zero.
        gm.timer = 100;
        gm.MainCamera = Make<Camera>("MainCamera").gameObject;
        gm.player = player;
        gm.car = car;
        gm.controls = Make<Button>("controls").gameObject;
        gm.carbutton = Make<Button>("carbutton").gameObject;
        gm.winpanel = Make("winpanel", false);
        gm.losepanel = Make("losepanel", false);
        gm.fade = Make<Image>("fade", false);
        gm.timertext = Make<Text>("timer");
        gm.dialogue = Make<Text>("dialogue", false);
        // showText is added to an inactive object, so it wakes only when GameManager first
        // activates the dialogue.
        gm.dialogue.gameObject.AddComponent<showText>();

        Staminabar stamina = Make<Staminabar>("Staminabar");
        stamina.gamemanager = gamemanager;
        stamina.staminabaar = Make<Image>("staminabaar");
        stamina.playermain = player;
        stamina.timer = gm.timertext.gameObject;
        stamina.player = anim;
        // The run button is the same controls object that GameManager hides and shows.
        stamina.runn = gm.controls.GetComponent<Button>();

        lvl2interview lvl2 = Make<lvl2interview>("lvl2");
        lvl2.gamemanager = gamemanager;
        lvl2.player = player;
        lvl2.rcccanvas = rcccanvas.GetComponent<Canvas>();
        lvl2.sitting = Make<Camera>("sitting", false);
        lvl2.Sit = anim;
        lvl2.car = car;
        lvl2.animcam = Make<Camera>("animcam", false);
        lvl2.getoutpos = Make("getoutpos").transform;
        // The player is expected here after leaving the car, 3 units along x and 2 along z from
        // where the car starts.
        lvl2.getoutpos.position = new Vector3(183f, 3.19f, 322f);

        lvl3race lvl3 = Make<lvl3race>("lvl3race");
        lvl3.gamemanager = gamemanager;
        lvl3.player = player;
        lvl3.amin = anim;
        lvl3.carttpick = Make("carttpick", false);
        // Three inactive objects, objs0 to objs2, which the shop level shows in turn.
        lvl3.objs = new[] { Make("objs0", false), Make("objs1", false), Make("objs2", false) };

        lvl4obstacle lvl4 = Make<lvl4obstacle>("lvl4obstacle");
        lvl4.gamemanager = gamemanager;
        lvl4.player = player;
        lvl4.man = anim;
        lvl4.lvl44 = Make("lvl44", false);
        lvl4.clothchanger = Make<Camera>("clothchanger", false);
        // Material and Texture are plain objects, not GameObjects, so they are not in the host's
        // list and Find cannot reach them; lvl4 swaps mainmat's mainTexture among cl1 to cl3.
        lvl4.mainmat = new Material { name = "mainmat" };
        lvl4.cl1 = new Texture { name = "cl1" };
        lvl4.cl2 = new Texture { name = "cl2" };
        lvl4.cl3 = new Texture { name = "cl3" };
        lvl4.hanger = Make("hanger");
        lvl4.hint = Make<Text>("hint", false);
        lvl4.hint.text = "Try the clothes on, then buy the right ones.";
        lvl4.wrong = Make<Text>("wrong", false);
        lvl4.wrong.text = "Wrong clothes!";

        lvl5pt lvl5 = Make<lvl5pt>("lvl5pt");
        lvl5.gamemanager = gamemanager;
        lvl5.player = player;
        lvl5.playercharacter = anim;
        lvl5.cam1talking = Make<Camera>("cam1talking", false);
        lvl5.car2talking = Make<Camera>("car2talking", false);
        lvl5.car3talking = Make<Camera>("car3talking", false);

        lvl6exercise lvl6 = Make<lvl6exercise>("lvl6exercise");
        lvl6.gamemanger = gamemanager;
        lvl6.character = player;
        // These scripts get the player object itself in chanimator, not its Animator.
        lvl6.chanimator = player;
        lvl6.camer = camer;
        lvl6.laptop1 = laptop1;
        lvl6.laptop2 = laptop2;

        lvl7boxing lvl7 = Make<lvl7boxing>("lvl7boxing");
        lvl7.gamemanger = gamemanager;
        lvl7.character = player;
        lvl7.chanimator = player;
        lvl7.camer = camer;
        lvl7.bottle = Make("bottle", false);
        lvl7.apply = Make("apply", false);
        lvl7.name = Make<Text>("name");
        lvl7.age = Make<Text>("age");
        lvl7.model = Make<Text>("model");
        lvl7.fillall = Make<Text>("fillall", false);
        lvl7.fillall.text = "Please fill in every field.";

        lvl8shooting lvl8 = Make<lvl8shooting>("lvl8shooting");
        lvl8.gamemanger = gamemanager;
        lvl8.character = player;
        lvl8.chanimator = player;
        lvl8.camer = camer;
        lvl8.camer2 = camer2;
        lvl8.laptop1 = laptop1;
        lvl8.laptop2 = laptop2;
        lvl8.Mobile = Make("Mobile", false);

        lvl9boxing lvl9 = Make<lvl9boxing>("lvl9boxing");
        lvl9.gamemanger = gamemanager;
        lvl9.character = player;
        lvl9.chanimator = player;
        lvl9.camer = camer;
        lvl9.camer2 = camer2;
        lvl9.Car = car;
        lvl9.girl = Make<Animator>("girl").gameObject;
        lvl9.girl1 = Make("girl1", false);
        lvl9.lvl2 = lvl2.gameObject;
        lvl9.rcccanvas = rcccanvas;

        opendoor doors = Make<opendoor>("opendoor");
        // door1 and door3 turn by -90 degrees and door2 by 90, so once open they read back as yaw
        // 270, 90 and 270.
        doors.door1 = Make<DoorScriptout>("door1").gameObject;
        doors.door2 = Make<DoorScript>("door2").gameObject;
        doors.door3 = Make<DoorScriptout>("door3").gameObject;

        patrol walker = Make<patrol>("patrol");
        walker.gameObject.AddComponent<NavMeshAgent>();
        walker.gameObject.AddComponent<Animator>();
        walker.transform.position = new Vector3(95f, 3f, 300f);
        // The legs are 5 units from the walker's start to points0, then 10, then 10, and about
        // 14.1 from points2 back to points0, walked at the agent's 3.5 units a second.
        walker.points = new[] { Make("points0").transform, Make("points1").transform, Make("points2").transform };
        walker.points[0].position = new Vector3(100f, 3f, 300f);
        walker.points[1].position = new Vector3(110f, 3f, 300f);
        walker.points[2].position = new Vector3(110f, 3f, 310f);

        TimedObjectDestructor timed = Make<TimedObjectDestructor>("timed");
        // Sets private fields as the scene file would: a 3-second timeout, with children detached
        // first. One test overrides m_DetachChildren.
        Serialize(timed, "m_TimeOut", 3f);
        Serialize(timed, "m_DetachChildren", true);
        Make("child").transform.parent = timed.transform;
        // The first frame, as the engine plays it on loading: Awake, OnEnable and Start before any press.
        Host.Play(Host.step);
    }

    /// <summary>
    /// Returns the first object with that name in the host's list, or null when none has it.
    /// </summary>
    public static GameObject Find(string name) => Host.objects.Find(o => o.name == name);

    // Sets a script's private [SerializeField] field, as the editor does from the scene.
    public static void Serialize(object script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);

    /// <summary>
    /// The GameObject constructor makes the object active and adds it to the host's list.
    /// Deactivating it here happens before any script is added, so no OnDisable runs.
    /// </summary>
    static GameObject Make(string name, bool active = true)
    {
        GameObject o = new GameObject(name);
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// The new() constraint matches the stub's AddComponent, which constructs the component
    /// directly.
    /// </summary>
    static T Make<T>(string name, bool active = true) where T : Component, new() => Make(name, active).AddComponent<T>();
}
