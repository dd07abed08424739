/*
 * Builds full-screen tooltips, named "TT", at runtime. TTF makes a root canvas at sorting order
 * 15, above the HUD panel's 10, with a dark see-through backdrop and a fade-in. Panel, icon, title
 * and text are added on top of it. TTInit borrows HUDElement from the camera in Start, so its
 * builders work only after Start has run. TTDel fades a tooltip out and destroys it. The info
 * tooltip closes when its backdrop is clicked. The language tooltip asks Yes or No, and Yes saves
 * LangId and reloads the Start scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TTDel : MonoBehaviour
{
    public TTDel () {}

    public void TTDelF (string name)
    {
        // For name "TT" this plays "FadeOutTT", the clip TTF registers. The clip is looked up on
        // the object found by that name, but the object destroyed is always this component's own.
        GameObject.Find(name).GetComponent<Animation>().Play("FadeOut"+name);
        Singleton<GlobalManager>.Instance.cam.GetComponent<SoundManager>().PlaySound("Sound/Effect/Flip");
        // The half-second delay gives the fade-out time to play before the tooltip disappears.
        Destroy (gameObject, 0.5f);
    }

}

public class TTInit : MonoBehaviour
{
    GameObject ttk;
    HUDElement He;

    void Start ()
    {
        He = Singleton<GlobalManager>.Instance.cam.GetComponent<HUDElement>();
    }

    public void TTKInit()
    {
        ttk = (Instantiate(Resources.Load("Prefab/HUD/TT/TTK")) as GameObject);
        ttk.name = "TTK";
    }

    public void TTRInit (int i)
    {
        // This flag is cleared again by HUDOff when the tooltip is clicked away.
        HUDManager.hud = true;

        Sprite[] ISprite = Resources.LoadAll<Sprite>("Image/HUD/Ico/IR");

        GameObject TT = TTF(i, new Vector3(0, 0, 20), new Vector2(980, 700));
        GameObject TTP = TTPanelF(new Vector3(0, -150, 20), new Vector2(600, 500), TT.transform);
        GameObject ttico = TTIcoF(i, new Vector3(0, 100, 20), new Vector2(250, 250), TTP.transform);

        GameObject tTitle = He.HUDText(new Vector3(0, -125, 20), new Vector2(500, 130), TTP.transform, "TTTitle", 60, string.Empty);
        GameObject tText = He.HUDText(new Vector3(0, -285, 20), new Vector2(500, 150), TTP.transform, "TTText", 50, string.Empty);

        ttico.GetComponent<Image>().sprite = ISprite[i];
        // Entries are stored in pairs: title at 2i and body at 2i+1. For example, i = 3 reads
        // entries 6 and 7. Replace turns the literal two characters backslash-n into real line
        // breaks.
        tTitle.GetComponent<Text>().text = ParseHUD.HUDList[2*i].Replace(@"\n", "\n");
        tText.GetComponent<Text>().text = ParseHUD.HUDList[2*i+1].Replace(@"\n", "\n");

        // The Button uses the full-screen backdrop as its target, so a click anywhere closes the
        // tooltip. Both listeners run in the order they were added.
        TT.AddComponent<Button>().onClick.AddListener(()=>{TT.GetComponent<TTDel>().TTDelF("TT");});
        TT.GetComponent<Button>().onClick.AddListener(()=>{HUDOff();});
    }

    public void TTLInit (int i)
    {
        Sprite[] ISprite = Resources.LoadAll<Sprite>("Image/Language/Language");

        GameObject TT = TTF(i, new Vector3(0, -100, 20), new Vector2(980, 700));
        GameObject TTP = TTPanelF(new Vector3(0, -150, 20), new Vector2(800, 500), TT.transform);
        GameObject ttico = TTIcoF(i, new Vector3(0, 150, 20), new Vector2(250, 250), TTP.transform);

        GameObject tTitle = He.HUDText(new Vector3(0, -50, 20), new Vector2(700, 100), TTP.transform, "TTTitle", 60, string.Empty);
        GameObject tText = He.HUDText(new Vector3(0, -225, 20), new Vector2(600, 200), TTP.transform, "TTText", 50, string.Empty);

        ttico.GetComponent<Image>().sprite = ISprite[i];
        tTitle.GetComponent<Text>().text = ParseLang.langList[2*i].Replace(@"\n", "\n");
        tText.GetComponent<Text>().text = ParseLang.langList[2*i+1].Replace(@"\n", "\n");

        // The "Yes" and "No" buttons are parented under whatever GameObject.Find returns for "TT",
        // and their labels come from ParseString entries 14 and 13.
        GameObject TTBn = TTButton(new Vector3(-205,-500,20), new Vector2(390,150), new Vector3(-205,-500,20), new Vector2(325,100), GameObject.Find("TT").transform, "TTBtnNo", "TTTextNo", ParseString.stringList[14]); 
        TTBn.GetComponent<Button>().onClick.AddListener(()=>{TT.GetComponent<TTDel>().TTDelF("TT");});

        GameObject TTBy = TTButton(new Vector3(205,-500,20), new Vector2(390,150), new Vector3(205,-500,20), new Vector2(325,100), GameObject.Find("TT").transform, "TTBtnYes", "TTTextYes", ParseString.stringList[13]);
        TTBy.GetComponent<Button>().onClick.AddListener(()=>{BYes(i);});

    }

    GameObject TTF (int i, Vector3 pos, Vector2 size)
    {
        Singleton<GlobalManager>.Instance.cam.GetComponent<SoundManager>().PlaySound("Sound/Effect/Click");

        GameObject TT = new GameObject ("TT");
        TT.transform.position = new Vector3(0,0,20);
        TT.AddComponent<RectTransform>().sizeDelta = new Vector2(1080, 1920);
        TT.AddComponent<Canvas>();
        TT.GetComponent<Canvas>().sortingOrder = 15;
        TT.AddComponent<GraphicRaycaster>();
        // Black at alpha 225 out of 255 dims the screen under the tooltip.
        TT.AddComponent<Image>().color=new Color32(0, 0, 0, 225);
        TT.AddComponent<TTDel>();

        // The first clip becomes the default. Both clips are then registered under the names that
        // Play and TTDel.TTDelF look up.
        TT.AddComponent<Animation>().clip = Resources.Load ("Anim/TT/FadeInTT") as AnimationClip;
        TT.GetComponent<Animation>().AddClip(Resources.Load("Anim/TT/FadeInTT") as AnimationClip, "FadeInTT");
        TT.GetComponent<Animation>().AddClip(Resources.Load("Anim/TT/FadeOutTT") as AnimationClip, "FadeOutTT");
        TT.GetComponent<Animation>().Play("FadeInTT");

        return TT;
    }

    GameObject TTPanelF (Vector3 pos, Vector2 size, Transform par)
    {
        GameObject TTPan = new GameObject ("TTPanel");
        TTPan.transform.parent = par;
        TTPan.transform.position = pos;
        TTPan.AddComponent<RectTransform>().sizeDelta = size;
        TTPan.AddComponent<Image>().sprite=(Resources.Load("Image/HUD/Panel/TTPanel", typeof(Sprite)) as Sprite); 
        TTPan.GetComponent<Image>().type = Image.Type.Sliced;
        return TTPan;
    }

    GameObject TTIcoF (int i, Vector3 pos, Vector2 size, Transform par)
    {     
        GameObject TTico = new GameObject ("TTIco");
        TTico.transform.parent = par;
        TTico.transform.position = pos;
        TTico.AddComponent<RectTransform>().sizeDelta = size;
        TTico.AddComponent<Image>();
        return TTico;
    }

    GameObject TTButton (Vector3 pos, Vector2 size, Vector3 tPos, Vector2 tSize, Transform par, string name, string tname, string text)
    {
        GameObject TTbtn = new GameObject (name);
        TTbtn.transform.parent = par;
        TTbtn.transform.position = pos;
        TTbtn.AddComponent<RectTransform>().sizeDelta = size;
        TTbtn.AddComponent<Image>().sprite=(Resources.Load("Image/HUD/Panel/TTPanel", typeof(Sprite)) as Sprite); 
        TTbtn.GetComponent<Image>().type = Image.Type.Sliced;

        TTbtn.AddComponent<Button>();
        // The button gets no listener here, so the caller must add one. The label is not a raycast
        // target, so clicks on it go through to the button.
        He.HUDText(tPos, tSize, TTbtn.transform, tname, 50, text);

        return TTbtn;
    }

    /// <summary>
    /// Saves the chosen index as LangId in PlayerPrefs, then loads the "Start" scene.
    /// </summary>
    void BYes(int i)
    {
        PlayerPrefs.SetInt ("LangId", i);
        SceneManager.LoadScene("Start");
    }

    void HUDOff()
    {
        HUDManager.hud=false;
    }
}
