/*
 * Builds the scene for the level number in the first argument and prints its starting state. It
 * then reads standard input to its end, one command per line: "wait S" plays S seconds of frames,
 * "type NAME TEXT" sets the named object's Text, and "Class.Method" calls a parameterless public
 * method on the first script of that class. After every line, whether or not it was recognised,
 * Print reports what changed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The engine's part: loads the level's scene, then plays it by the commands on standard input.
string[] flags = { "run", "walk", "pick", "awake", "talk2", "cloth", "drink", "sit", "remote", "pt1" };
Scene.Build(int.Parse(args[0]));
GameManager gm = Scene.Find("gamemanager").GetComponent<GameManager>();
Dictionary<string, string> shown = new Dictionary<string, string>();
Print();
for (string line; (line = Console.ReadLine()) != null; Print())
{
    // Split into at most three parts, so the text after "type NAME " keeps its own spaces; "type
    // NAME" with no text clears the Text.
    string[] words = line.Split(' ', 3);
    string[] call = line.Split('.');
    if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
        Host.Play(seconds);
    else if (words[0] == "type" && words.Length > 1 && Scene.Find(words[1])?.GetComponent<Text>() is Text text)
        text.text = words.Length > 2 ? words[2] : "";
    else if (call.Length != 2 || !Press(call[0], call[1]))
        Console.WriteLine("unknown command, class or object: " + line);
}

// A button's click or a trigger: the public method of the scene's script of that class.
bool Press(string script, string method)
{
    // Searches every object, active or not, in scene order. The first script whose class name
    // matches wins, and no match gives null.
    MonoBehaviour target = Host.objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).FirstOrDefault(m => m.GetType().Name == script);
    // Only public methods without parameters are found. A missing script or method leaves click
    // null, and Press then returns false.
    var click = target?.GetType().GetMethod(method, Type.EmptyTypes);
    click?.Invoke(target, null);
    return click != null;
}

// A line for each object whose state changed since the last command, then the game's state.
void Print()
{
    foreach (GameObject o in Host.objects)
    {
        string state = $"{o.name} active={o.activeSelf} pos={V(o.transform.position)} rot={V(o.transform.rotation.eulerAngles)}";
        if (o.GetComponent<Animator>() is Animator anim)
            state += " anim=" + string.Join(",", flags.Where(anim.GetBool));
        if (o.GetComponent<Text>() is Text text)
            state += $" text=\"{text.text}\"";
        if (o.GetComponent<Image>() is Image image)
            state += " fill=" + N(image.fillAmount);
        // An object not printed before has no entry, so the first time it appears its state is
        // printed.
        if (shown.GetValueOrDefault(o.name) != state)
            Console.WriteLine(state);
        shown[o.name] = state;
    }
    // ToArray takes the names first, because the loop removes them from shown.
    foreach (string gone in shown.Keys.Except(Host.objects.Select(o => o.name)).ToArray())
    {
        Console.WriteLine(gone + " destroyed");
        shown.Remove(gone);
    }
    Console.WriteLine($"level={gm.Level} timer={N(gm.timer)} st={gm.st} win={gm.win} damage={gm.damage} isincar={GameManager.isincar} money={PlayerPrefs.GetInt("money")} cloth={PlayerPrefs.GetInt("cloth")}");
}

// Gives at most two decimals with no trailing zeros: 98.456 gives "98.46" and 3 gives "3".
static string N(float f) => f.ToString("0.##", CultureInfo.InvariantCulture);
static string V(Vector3 v) => $"({N(v.x)}, {N(v.y)}, {N(v.z)})";
