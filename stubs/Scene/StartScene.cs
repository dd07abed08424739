// Stand-in for the Unity scene "Start" and the prefabs under Resources/Prefab, which are not Unity files
// here: builds, in C#, just the objects, components and inspector wiring that the scripts look up by name.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class StartScene
{
    public static void Register()
    {
        SceneManager.scenes["Start"] = Build;
        Resources.prefabs["Prefab/Card"] = Card;
        Resources.prefabs["Prefab/HUDKarma"] = HUDKarma;
        Resources.prefabs["Prefab/HUDProgress"] = HUDProgress;
        Resources.prefabs["Prefab/HUD/TT/TTK"] = TTK;
    }

    static void Build()
    {
        GameObject cam = new GameObject("Main Camera");
        cam.AddComponent<Camera>();
        cam.AddComponent<GlobalManager>();
        HUDManager hud = cam.AddComponent<HUDManager>();
        cam.AddComponent<SoundManager>();
        cam.AddComponent<UpdateManager>();
        cam.AddComponent<TriggerManager>();
        cam.AddComponent<TimeManager>();
        cam.AddComponent<RescueManager>();
        cam.AddComponent<CardInit>();
        cam.AddComponent<HUDElement>();
        TTInit tt = cam.AddComponent<TTInit>();

        foreach (string name in new[] { "MainText", "PName", "PPosit", "Day", "Year" })
        {
            Add<Text>(name, null);
        }
        Add<Image>("Back", null);
        new GameObject("Avatar");

        string[] stats = { "Money", "Army", "People", "Science" };
        hud.iChStat = new Image[4];
        hud.mStat = new Image[4];
        for (int i = 0; i < 4; i++)
        {
            int stat = i;
            hud.iChStat[i] = Add<Image>(stats[i] + "Ch", null);
            hud.mStat[i] = Add<Image>(stats[i] + "Bar", null);
            hud.mStat[i].fillAmount = 0f;
            AddButton(stats[i], null, () => tt.TTRInit(stat));
        }
        AddButton("Stat", null, hud.HUDPInit, hud.HUDStatInit);
        AddButton("Pers", null, hud.HUDPInit, hud.HUDPersInit);
        AddButton("Achiv", null, hud.HUDPInit, hud.HUDAchivInit);
        AddButton("Set", null, hud.HUDPInit, hud.HUDSetInit);
    }

    static GameObject Card()
    {
        GameObject card = new GameObject("Card");
        card.AddComponent<Image>();
        CardScript script = card.AddComponent<CardScript>();
        script.lText = Add<Text>("LeftChoise", card.transform);
        script.rText = Add<Text>("RightChoise", card.transform);
        return card;
    }

    static GameObject HUDKarma()
    {
        GameObject karma = new GameObject("HUDKarma");
        Add<Image>("MGood", karma.transform);
        Add<Image>("MEvil", karma.transform);
        Add<Text>("CGood", karma.transform);
        Add<Text>("CEvil", karma.transform);
        AddButton("KarmaInfo", karma.transform, () => Object.FindObjectOfType<TTInit>().TTKInit());
        return karma;
    }

    static GameObject HUDProgress()
    {
        GameObject progress = new GameObject("HUDProgress");
        for (int i = 1; i <= 4; i++)
        {
            Add<Image>("RH" + i, progress.transform);
        }
        return progress;
    }

    static GameObject TTK()
    {
        GameObject ttk = new GameObject("TTK");
        ttk.AddComponent<Animation>();
        TTDel del = ttk.AddComponent<TTDel>();
        AddButton("TTKClose", ttk.transform, () => del.TTDelF("TTK"));
        return ttk;
    }

    static T Add<T>(string name, Transform parent) where T : Component, new()
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        return go.AddComponent<T>();
    }

    static void AddButton(string name, Transform parent, params UnityAction[] calls)
    {
        Button button = Add<Image>(name, parent).gameObject.AddComponent<Button>();
        foreach (UnityAction call in calls)
        {
            button.onClick.AddListener(call);
        }
    }
}
