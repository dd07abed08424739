// The engine's part for the game: loads the Start scene, plays frames and reads commands from standard
// input (a, d, q, click NAME, set NAME VALUE); after each it prints what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Registers the scene builders before LoadScene so that "Start" can be found. The first 40 frames
// build the scene at the end of the first frame and run its Start methods in the next. After that,
// each accepted line plays 40 more frames before Show prints the result.
StartScene.Register();
SceneManager.LoadScene("Start");
Host.Frame(40);
Show();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // The second word names the object for click and set. With fewer words, or no active object of
    // that name, target is null and the guarded cases below fail.
    GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
    switch (words.FirstOrDefault())
    {
        // Holding the key for 15 frames and then releasing it is long enough for the game to
        // answer the card. A press of q lasts one frame.
        case "a": Host.Hold(KeyCode.A, 15); break;
        case "d": Host.Hold(KeyCode.D, 15); break;
        case "q": Host.Hold(KeyCode.Q, 1); break;
        case "click" when target?.GetComponent<Button>() != null: Host.Click(words[1]); break;
        // The invariant culture makes "0.5" parse under any locale. The assignment goes through
        // Scrollbar.value, which clamps the value to 0..1 and fires onValueChanged.
        case "set" when target?.GetComponent<Scrollbar>() != null && words.Length > 2
            && float.TryParse(words[2], CultureInfo.InvariantCulture, out float value):
            target.GetComponent<Scrollbar>().value = value; break;
        // Unknown words, a click on a non-button and a set with a missing or unparsable value all
        // land here. The continue skips both the frames and the printout.
        default: Console.WriteLine("commands: a, d, q, click NAME, set NAME VALUE"); continue;
    }
    Host.Frame(40);
    Show();
}

static void Show()
{
    Console.WriteLine("----");
    // Lists only active objects, giving each non-empty text and each scrollbar's value to two
    // decimals.
    foreach (GameObject go in Host.objects.Where(o => o.activeInHierarchy))
    {
        if (go.GetComponent<Text>()?.text.Length > 0)
        {
            Console.WriteLine(go.name + ": " + go.GetComponent<Text>().text);
        }
        if (go.GetComponent<Scrollbar>() != null)
        {
            Console.WriteLine(go.name + ": " + go.GetComponent<Scrollbar>().value.ToString("0.00", CultureInfo.InvariantCulture));
        }
    }
    Console.WriteLine("bars: " + string.Join(" ", HUDManager.Instance.mStat.Select(b => b.fillAmount.ToString("0.00", CultureInfo.InvariantCulture))));
    // Lists the rescue markers RH1 to RH4 that are present and active.
    Console.WriteLine("rescues: " + string.Join(" ", Enumerable.Range(1, 4).Select(i => "RH" + i).Where(n => GameObject.Find(n) != null)));
}
