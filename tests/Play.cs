using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the example does; each launch is a new run of the program, with its own PlayerPrefs
// file unless a run's file is handed on.
static class Play
{
    public static GlobalManager G => GlobalManager.Instance;

    public static void Launch(string prefs = null)
    {
        // Statics outlive a run, so each launch resets them as a new process would.
        UpdateManager.id = 0;
        UpdateManager.fSpawn = true;
        UpdateManager.res = UpdateManager.go = false;
        GlobalManager.HUDTAchiv = GlobalManager.HUDTPers = null;
        HUDManager.hud = false;
        // LoadScene acts only at the end of the next frame; without this the old scene would get
        // one more Start and Update pass.
        Host.objects.ForEach(o => o.SetActive(false)); //the last run's scene plays no more
        PlayerPrefs.path = prefs ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        StartScene.Register();
        SceneManager.LoadScene("Start");
        Host.Frame(40);
    }

    public static void Answer(KeyCode key)
    {
        Host.Hold(key, 15);
        Host.Frame(5);
    }

    public static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;
    public static string Sprite(string name) => GameObject.Find(name).GetComponent<Image>().sprite.name;
}
