/*
 * Builds the game's UI hierarchies in code. Each method creates a GameObject with the given name,
 * parents it under the given transform, sets its world position and its RectTransform size, and
 * adds graphic, layout or input components. HUDPanel makes a top-level canvas that most other
 * builders take as their parent. HUDEffect and HUDDestroy look that panel up by the literal name
 * "HUDPanel", so it must already exist under that name. The close button resets HUDManager.hud and
 * destroys the panel. The language buttons open a confirmation tooltip through TTInit.TTLInit on
 * the camera.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;

public class HUDElement : MonoBehaviour
{
    public GameObject HUDPanel (Vector3 pos, Vector2 size, string name)
    {
        GameObject pan = new GameObject(name);
        pan.transform.position = pos;
        pan.AddComponent<RectTransform>().sizeDelta = size;
        // A separate Canvas lets the panel be layered on its own. The tooltip canvas built in
        // TTInit uses sorting order 15, so tooltips draw above this panel at 10.
        pan.AddComponent<Canvas>();
        pan.GetComponent<Canvas>().sortingOrder = 10;
        // The GraphicRaycaster is what lets buttons inside the panel receive clicks.
        pan.AddComponent<GraphicRaycaster>();
        pan.AddComponent<Image>();
        pan.GetComponent<Image>().sprite=(Resources.Load("Image/HUD/Panel/HUDPanel", typeof(Sprite)) as Sprite); 
        // Sliced mode scales the sprite as a nine-slice, so the panel can take any size without
        // stretching its borders.
        pan.GetComponent<Image>().type = Image.Type.Sliced;
        return pan;
    }

    /// <summary>
    /// Unlike HUDPanel, this nested canvas keeps the default sorting order and has no background
    /// image. It only groups children and gives them their own raycaster.
    /// </summary>
    public GameObject HUDCanvas (Vector3 pos, Vector2 size, Transform par, string name)
    {
        GameObject con = new GameObject(name);
        con.transform.parent = par;
        // Position is set after parenting, so pos is a world position no matter where the parent
        // sits.
        con.transform.position = pos;
        con.AddComponent<RectTransform>().sizeDelta = size;
        con.AddComponent<Canvas>();
        con.AddComponent<GraphicRaycaster>();
        return con;
    }

    public GameObject HUDClose(Vector3 pos, Vector2 size, Transform par, string name)
    {
        GameObject cb = new GameObject(name);
        cb.transform.parent = par;
        cb.transform.position = pos;
        cb.AddComponent<RectTransform>().sizeDelta = size;
        cb.AddComponent<Image>().sprite=(Resources.Load("Image/HUD/Panel/HUDClose", typeof(Sprite)) as Sprite); 
        // The lambda runs HUDDestroy on this component, so the button keeps working only while
        // this HUDElement exists.
        cb.AddComponent<Button>().onClick.AddListener(()=>{HUDDestroy();});
        return cb;
    }

    /// <summary>
    /// Closes the HUD. It clears the flag that TTInit.TTRInit sets to true, plays the flip sound,
    /// and removes the panel that GameObject.Find returns for the name "HUDPanel".
    /// </summary>
    void HUDDestroy()
    {
        HUDManager.hud=false;
        Singleton<GlobalManager>.Instance.cam.GetComponent<SoundManager>().PlaySound("Sound/Effect/Flip");
        Destroy(GameObject.Find("HUDPanel"));
 
    }

    public void HUDLine (Vector3 pos, Vector2 size, Transform par, string name)
    {
        GameObject line = new GameObject(name);
        line.transform.parent = par;
        line.transform.position = pos;
        line.AddComponent<RectTransform>().sizeDelta = size;
        // With no sprite, the Image draws a solid rectangle in the same grey used for HUD text, so
        // it works as a divider.
        line.AddComponent<Image>().color = new Color32(186, 186, 186, 255);
    }

    /// <summary>
    /// Returns the text object so callers can change its alignment or fill in its content later.
    /// HUDRecord and TTInit both do this.
    /// </summary>
    public GameObject HUDText (Vector3 pos, Vector2 size, Transform par, string name, int fSize, string text)
    {
        GameObject txt = new GameObject(name);
        txt.transform.parent = par;
        txt.transform.position = pos;
        txt.AddComponent<RectTransform>().sizeDelta = size;
        txt.AddComponent<Text>();
        txt.GetComponent<Text>().color = new Color32(186, 186, 186, 255);
        txt.GetComponent<Text>().fontSize = fSize;
        txt.GetComponent<Text>().font = Resources.Load("Fonts/Intro Regular", typeof(Font)) as Font;
        txt.GetComponent<Text>().alignment = TextAnchor.MiddleCenter;
        // Turning off raycasting keeps labels from catching clicks meant for buttons or
        // backgrounds under them, such as the tooltip buttons in TTInit.
        txt.GetComponent<Text>().raycastTarget = false;
        txt.GetComponent<Text>().text = text;
        return txt;
    }

    /// <summary>
    /// pos, size, par and name apply only to the chip row. The "TEffect" label is always placed
    /// under the object named "HUDPanel", using entry 4 of ParseString.stringList.
    /// </summary>
    public void HUDEffect (Vector3 pos, Vector2 size, Transform par, string name)
    {
        HUDText(new Vector3(0, -75, 20), new Vector2(800, 50), GameObject.Find("HUDPanel").transform, "TEffect", 50, ParseString.stringList[4]);

        // LoadAll returns every sprite in the sliced sheet. The chips below pick theirs by name
        // instead of by index.
        Sprite[] HUDSprite = Resources.LoadAll<Sprite>("Image/HUD/HUDBar");
        GameObject hud = new GameObject(name);
        hud.transform.parent = par;
        hud.transform.position = pos;
        hud.AddComponent<RectTransform>().sizeDelta = size;
        hud.AddComponent<HorizontalLayoutGroup>();
        hud.GetComponent<HorizontalLayoutGroup>().spacing=50;
        // The layout group sizes each chip from its own layout values. Because force-expand is
        // off, the chips don't stretch to fill the row, and they sit 50 units apart.
        hud.GetComponent<HorizontalLayoutGroup>().childControlWidth=true;
        hud.GetComponent<HorizontalLayoutGroup>().childControlHeight=true;
        hud.GetComponent<HorizontalLayoutGroup>().childForceExpandWidth=false;
        hud.GetComponent<HorizontalLayoutGroup>().childForceExpandHeight=false;

        // Runs for i = 1 to 4, so four chips are made, named CH1 to CH4.
        for (int i = 1; i < 5; i++)
        {
            GameObject chip = new GameObject ("CH"+i);
            chip.transform.parent=hud.transform;
            chip.transform.position = new Vector3(0, 0, 10);
            // Single throws unless exactly one sprite in the sheet is named "RCont".
            chip.AddComponent<Image>().sprite=HUDSprite.Single(s => s.name == "RCont");
        }
    }

    public void HUDRecord (Vector3 pos, Vector2 size, Transform par, string name)
    {
        GameObject hudRec = new GameObject(name);
        hudRec.transform.parent = par;
        hudRec.transform.position = pos;
        hudRec.AddComponent<RectTransform>().sizeDelta = size;
        hudRec.AddComponent<GridLayoutGroup>();
        // Two fixed columns of 375x100 cells. The grid sets each child's size to the cell size, so
        // the (0,0) sizes passed below don't matter.
        hudRec.GetComponent<GridLayoutGroup>().cellSize = new Vector2(375, 100);
        hudRec.GetComponent<GridLayoutGroup>().constraint = GridLayoutGroup.Constraint.FixedColumnCount;
        hudRec.GetComponent<GridLayoutGroup>().constraintCount = 2;

        // Runs for i = 1 to 3 and adds a Date cell and then a Day cell each time. That fills six
        // cells in three rows, with dates in the left column and days in the right.
        for (int i = 1; i < 4; i++)
        {
            // The texts start empty. Their names, Rec1Date through Rec3Day, are the handles used
            // to fill them in later.
            GameObject recD = HUDText(new Vector3(0, 0, 20), new Vector2(0, 0), hudRec.transform, "Rec" + i + "Date", 50, string.Empty);
            recD.GetComponent<Text>().alignment= TextAnchor.UpperLeft;

            GameObject recT = HUDText(new Vector3(0, 0, 20), new Vector2(0, 0), hudRec.transform, "Rec" + i + "Day", 50, string.Empty);
            recT.GetComponent<Text>().alignment= TextAnchor.UpperRight;
        }
        
    }

    /// <summary>
    /// Makes a vertical scroll box. The outer object clips its content with RectMask2D, and its
    /// ScrollRect moves the inner "HUDSBCont" grid. The grid's size is fixed at cSize, so cSize
    /// sets how far the content can be scrolled.
    /// </summary>
    public void HUDSB (Vector3 pos, Vector2 size, Transform par, string name, Vector3 cPos, Vector2 cSize)
    {
        GameObject hudSB = new GameObject(name);
        GameObject hudGrid = new GameObject("HUDSBCont");
        hudSB.transform.parent = par;
        hudGrid.transform.parent = hudSB.transform;
        hudSB.transform.position = pos;
        hudGrid.transform.position = cPos;
        hudSB.AddComponent<RectTransform>().sizeDelta = size;
        hudGrid.AddComponent<RectTransform>().sizeDelta = cSize;
        hudSB.AddComponent<RectMask2D>();
        hudSB.AddComponent<ScrollRect>();
        hudSB.GetComponent<ScrollRect>().content = hudGrid.GetComponent<RectTransform>();
        hudSB.GetComponent<ScrollRect>().horizontal = false;

        hudGrid.AddComponent<GridLayoutGroup>();
        // A cell of 350x350 matches the preferred size that HUDIcon gives its LayoutElement, so
        // icons fill the grid cells exactly.
        hudGrid.GetComponent<GridLayoutGroup>().cellSize = new Vector2(350, 350);
        hudGrid.GetComponent<GridLayoutGroup>().spacing = new Vector2 (50f, 100f);
    }

    public GameObject HUDIcon (Vector3 pos, Vector2 size, Transform par, string name, string path)
    {
        GameObject ico = new GameObject(name);
        ico.transform.parent = par;
        ico.transform.position = pos;
        ico.AddComponent<RectTransform>();
        ico.GetComponent<RectTransform>().sizeDelta = size;
        // Both anchors sit at the parent's bottom-left corner, so the icon's position is measured
        // from that corner.
        ico.GetComponent<RectTransform>().anchorMin = new Vector2 (0, 0);
        ico.GetComponent<RectTransform>().anchorMax = new Vector2 (0, 0);
        ico.AddComponent<Image>().sprite = Resources.Load (path, typeof(Sprite)) as Sprite;
        ico.AddComponent<LayoutElement>();
        ico.GetComponent<LayoutElement>().preferredWidth = 350f;
        ico.GetComponent<LayoutElement>().preferredHeight = 350f;
        return ico;
    }

    /// <summary>
    /// Builds a title placed 30 units above pos and a 700x50 grey Scrollbar placed 50 units below.
    /// The bar holds a sliding area "SA" and inside it a "Handle".
    /// </summary>
    public void HUDScroll (Vector3 pos, Vector2 size, Transform par, string name, string sName, string title)
    {
        GameObject hb = new GameObject(name);
        hb.transform.parent = par;
        hb.transform.position = pos;
        hb.AddComponent<RectTransform>().sizeDelta = size;
 
        HUDText(new Vector3(hb.transform.position.x, hb.transform.position.y+30, 20), new Vector2(500, 70), hb.transform, "HUDTitle", 50, title);

        GameObject sb = new GameObject(sName);
        sb.transform.parent = hb.transform;
        sb.transform.position = new Vector3(hb.transform.position.x, hb.transform.position.y-50, 30);
        sb.AddComponent<RectTransform>().sizeDelta = new Vector2(700, 50);
        sb.AddComponent<Image>().color = new Color32(186, 186, 186, 255);

        GameObject sa = new GameObject("SA");
        sa.transform.parent = sb.transform;
        sa.transform.position = new Vector3(sb.transform.position.x,sb.transform.position.y,30);
        sa.AddComponent<RectTransform>().sizeDelta = new Vector2(0, 0);
        sa.GetComponent<RectTransform>().anchorMin = new Vector2(0, 0);
        // Anchors from (0,0) to (1,1) with a zero sizeDelta make the sliding area exactly fill the
        // bar, so the handle can travel its full width.
        sa.GetComponent<RectTransform>().anchorMax = new Vector2(1, 1);

        GameObject hdl = new GameObject("Handle");
        hdl.transform.parent = sa.transform;
        hdl.transform.position = new Vector3(sa.transform.position.x,sa.transform.position.y,30);
        hdl.AddComponent<RectTransform>().sizeDelta = new Vector2(20, 20);
        hdl.GetComponent<RectTransform>().anchorMin = new Vector2(0.85f, 0);
        hdl.GetComponent<RectTransform>().anchorMax = new Vector2(1, 1);
        hdl.AddComponent<Image>().color = new Color32(100, 100, 100, 255);

        // The handle has to exist and be parented under SA before it is given to the Scrollbar,
        // which then places it inside the sliding area.
        sb.AddComponent<Scrollbar>().handleRect=hdl.GetComponent<RectTransform>();
    }

    public void HUDLanguage (Vector3 pos, Vector2 size, Transform par, string name, string sName, string title)
    {
        GameObject hdl = new GameObject(name);
        hdl.transform.parent = par;
        hdl.transform.position = pos;
        hdl.AddComponent<RectTransform>().sizeDelta = size;

        // Two 150x150 cells sit side by side, 50 units apart, and are aligned to the bottom centre
        // of the block.
        hdl.AddComponent<GridLayoutGroup>();
        hdl.GetComponent<GridLayoutGroup>().cellSize = new Vector2(150, 150);
        hdl.GetComponent<GridLayoutGroup>().spacing = new Vector2 (50f, 0f);
        hdl.GetComponent<GridLayoutGroup>().childAlignment = TextAnchor.LowerCenter;
        hdl.GetComponent<GridLayoutGroup>().constraint = GridLayoutGroup.Constraint.FixedColumnCount;
        hdl.GetComponent<GridLayoutGroup>().constraintCount = 2;

        GameObject tit = HUDText(new Vector3(hdl.transform.position.x, hdl.transform.position.y+125, 20), new Vector2(500, 50), hdl.transform, "HUDTitle", 50, title);
        // With ignoreLayout set, the grid skips the title, so it keeps its manual position 125
        // units above the block instead of taking a cell.
        tit.AddComponent<LayoutElement>().ignoreLayout=true;

        // Indexing below needs the Language sheet to hold at least two sprites. The order in which
        // the sheet returns them decides which flag becomes Lang0 and which becomes Lang1.
        Sprite[] HUDSprite = Resources.LoadAll<Sprite>("Image/Language/Language");

        for (int i = 0; i < 2; i++)
        {
            GameObject tb = new GameObject ("Lang"+i);
            tb.transform.parent = hdl.transform;
            tb.transform.position = new Vector3(0,25,30);
            // The 250x150 size is replaced by the grid's 150x150 cell size.
            tb.AddComponent<RectTransform>().sizeDelta = new Vector2(250, 150);
            tb.AddComponent<Image>();
            tb.GetComponent<Image>().sprite = HUDSprite[i];

            tb.AddComponent<Button>();
        }

        // Each button is found again by its name. It passes its index, 0 or 1, to TTLInit, which
        // asks for confirmation before the language is saved.
        GameObject.Find("Lang0").GetComponent<Button>().onClick.AddListener(()=>{Singleton<GlobalManager>.Instance.cam.GetComponent<TTInit>().TTLInit(0);});
        GameObject.Find("Lang1").GetComponent<Button>().onClick.AddListener(()=>{Singleton<GlobalManager>.Instance.cam.GetComponent<TTInit>().TTLInit(1);});
    }

    /// <summary>
    /// Stores LangId 0 and reloads the "Start" scene. This is the same effect TTInit.BYes has for
    /// index 0.
    /// </summary>
    void LangEn()
    {
        PlayerPrefs.SetInt ("LangId", 0);
        SceneManager.LoadScene("Start");
    }

    /// <summary>
    /// Same as LangEn, but stores LangId 1.
    /// </summary>
    void LangRu()
    {
        PlayerPrefs.SetInt ("LangId", 1);
        SceneManager.LoadScene("Start");
    }
}
