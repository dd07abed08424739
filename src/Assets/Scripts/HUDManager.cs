using UnityEngine;
using UnityEngine.UI;

public class HUDManager : Singleton<HUDManager>
{
    //переменные
    public Image[] iChStat; //иконки выбора
    public Image[] mStat; //показатели
    private float fAMoney, fAArmy, fAPeople, fAScience; //доли показателей для баров
    private GameObject HUDPanel, HUDCanvas, HUDClose; //игровые панели, канвас, кнопки
    private HUDElement He; 

    /// <summary>
    /// Lerp factor is deltaTime * mul. At 60 fps with mul 2, each call closes about 1/30 of the
    /// remaining gap.
    /// </summary>
    public int mul = 2; //множитель скорости

    //методы
    void Start()
    {
        //связь с текстами дня и года
        GlobalManager.Instance.dText = GameObject.Find("Day").GetComponent<Text>();
        // Both objects must exist by name when this runs, or GetComponent throws.
        GlobalManager.Instance.yText = GameObject.Find("Year").GetComponent<Text>();
    }

    /// <summary>
    /// Meant to be called repeatedly: each call moves the bar only part of the way. Example: money
    /// 50 gives a target of 0.5; with the bar at 0.25, deltaTime 0.02 and mul 2 (t = 0.04), the bar
    /// becomes 0.26.
    /// </summary>
    public void ChStatBar() //изменение значения бара показателя в зависимости от изменения
    {
        // mStat order is fixed: 0 money, 1 army, 2 people, 3 science. The inspector array must
        // match.
        fAMoney = GlobalManager.Instance.money / 100; // значения локального показателя
        fAArmy = GlobalManager.Instance.army / 100;
        fAPeople = GlobalManager.Instance.people / 100;
        fAScience = GlobalManager.Instance.science / 100;

        if (mStat[0].fillAmount != fAMoney) //если фактический показатель отличается от локального, то изменить
        {
            mStat[0].fillAmount = Mathf.Lerp(mStat[0].fillAmount, fAMoney, Time.deltaTime * mul);
        }

        if (mStat[1].fillAmount != fAArmy)
        {
            mStat[1].fillAmount = Mathf.Lerp(mStat[1].fillAmount, fAArmy, Time.deltaTime * mul);
        }

        if (mStat[2].fillAmount != fAPeople)
        {
            mStat[2].fillAmount = Mathf.Lerp(mStat[2].fillAmount, fAPeople, Time.deltaTime * mul);
        }

        if (mStat[3].fillAmount != fAScience)
        {
            mStat[3].fillAmount = Mathf.Lerp(mStat[3].fillAmount, fAScience, Time.deltaTime * mul);
        }
    }

    /// <summary>
    /// Assumes iChStat has at least four entries, in the same stat order as mStat.
    /// </summary>
    public void InitCardStat() //начальное обнуление прозрачности иконок выбора
    {
        for(int i = 0; i < 4; i++)
        {
            iChStat[i].color = new Color(255, 255, 255, 0); //нулевая прозрачность
        }
    }

    public void ChIColor()
    {
        // Alpha is the card's horizontal offset / 100, made positive. Example: x = -40 gives 0.4.
        float temp = CardScript.cardV.x / 100;
        if (temp < 0) //иконка не на 100% непрозрачна, идет постепенное добавление прозрачности по движению выбора
        {
            temp *= -1;
        }
        // Left of centre uses the left choice's deltas, right of centre the right ones. An icon
        // shows only if that choice changes that stat. At x = 0 neither branch runs, so the icons
        // keep their last colours.
        if (CardScript.cardV.x < 0) // в зависимости от того, какой вариант выбора у события, в зависимости от месторасположения карты
        {
            // UpdateManager.id is an index into listInfo and must be within its range.
            if (XmlLoader.listInfo[UpdateManager.id].lMoney != 0)
            {
                iChStat[0].color = new Color(255, 255, 255, temp);
            }
            else
            {
                iChStat[0].color = new Color(255, 255, 255, 0);
            }

            if (XmlLoader.listInfo[UpdateManager.id].lArmy != 0)
            {
                iChStat[1].color = new Color(255, 255, 255, temp);
            }
            else
            {
                iChStat[1].color = new Color(255, 255, 255, 0);
            }

            if (XmlLoader.listInfo[UpdateManager.id].lPeople != 0)
            {
                iChStat[2].color = new Color(255, 255, 255, temp);
            }
            else
            {
                iChStat[2].color = new Color(255, 255, 255, 0);
            }

            if (XmlLoader.listInfo[UpdateManager.id].lScience != 0)
            {
                iChStat[3].color = new Color(255, 255, 255, temp);
            }
            else
            {
                iChStat[3].color = new Color(255, 255, 255, 0);
            }
        }

        if (CardScript.cardV.x > 0)
        {
            if (XmlLoader.listInfo[UpdateManager.id].rMoney != 0)
            {
                iChStat[0].color = new Color(255, 255, 255, temp);
            }
            else
            {
                iChStat[0].color = new Color(255, 255, 255, 0);
            }

            if (XmlLoader.listInfo[UpdateManager.id].rArmy != 0)
            {
                iChStat[1].color = new Color(255, 255, 255, temp);
            }
            else
            {
                iChStat[1].color = new Color(255, 255, 255, 0);
            }

            if (XmlLoader.listInfo[UpdateManager.id].rPeople != 0)
            {
                iChStat[2].color = new Color(255, 255, 255, temp);
            }
            else
            {
                iChStat[2].color = new Color(255, 255, 255, 0);
            }

            if (XmlLoader.listInfo[UpdateManager.id].rScience != 0)
            {
                iChStat[3].color = new Color(255, 255, 255, temp);
            }
            else
            {
                iChStat[3].color = new Color(255, 255, 255, 0);
            }
        }
    }

    /// <summary>
    /// Must run before HUDStatInit, HUDPersInit, HUDAchivInit or HUDSetInit, which use He and
    /// HUDPanel set here.
    /// </summary>
    public void HUDPInit() //начальные установки (вызывается в начале открытия widget)
    {
        hud = true; //триггер открытых widget
        GlobalManager.Instance.cam.GetComponent<SoundManager>().PlaySound("Sound/Effect/Click"); //звук клика

        He = GlobalManager.Instance.cam.GetComponent<HUDElement>(); //звяз с классом построения widget
        // The panel sits at z 30. Its children go at z 20, and the close button at 21.
        HUDPanel = He.HUDPanel(new Vector3(0, 0, 30), new Vector2(1080, 1920), "HUDPanel"); //построение базовой панели (параметры позиции, размера и отображения)
    }

    public void HUDStatInit() //начальная инициализация показателей
    {
        He.HUDClose(new Vector3(400, 825, 21), new Vector2(180, 180), HUDPanel.transform, "HUDClose"); //построение кнопки закрытия с выбранными параметрами
        // stringList indices are fixed (1 title, 2 karma, 3 progress, 5 records), so the string
        // file order must match.
        He.HUDText(new Vector3(0, 750, 20), new Vector2(800, 100), HUDPanel.transform, "HUDTitle", 80, ParseString.stringList[1]); //построение заголовка
        He.HUDLine(new Vector3(0, 682, 20), new Vector2(750, 5), HUDPanel.transform, "HUDLine"); //построение разделительной линии
        He.HUDText(new Vector3(0, 600, 20), new Vector2(800, 50), HUDPanel.transform, "TKarma", 50, ParseString.stringList[2]); //построение заголовка кармы
        GameObject HUDKarma = Instantiate(Resources.Load("Prefab/HUDKarma"), HUDPanel.transform) as GameObject; //построение показателей кармы из префаба
        HUDKarma.name = "HUDKarma";
        He.HUDText(new Vector3(0, 300, 20), new Vector2(800, 50), HUDPanel.transform, "TProgress", 50, ParseString.stringList[3]); //построение заголовка прогресса (показателей)
        GameObject HUDProgress = Instantiate(Resources.Load("Prefab/HUDProgress"), HUDPanel.transform) as GameObject; //построение бара показателей из префаба
        HUDProgress.name = "HUDProgress";
        He.HUDEffect(new Vector3(0, -200, 20), new Vector2(750, 150), HUDPanel.transform, "HUDEffect"); //построение зоны вывода эффектов событий
        He.HUDLine(new Vector3(0, -325, 20), new Vector2(750, 5), HUDPanel.transform, "HUDLine"); //построение разделительной линии
        He.HUDText(new Vector3(0, -425, 20), new Vector2(800, 100), HUDPanel.transform, "HUDTitle", 80, ParseString.stringList[5]); //построение заголовка рекордов
        He.HUDRecord(new Vector3(0, -650, 20), new Vector2(750, 300), HUDPanel.transform, "HUDRecord"); //построение зоны рекордов
        // HUDStat is added only after all of the panel's children exist.
        HUDPanel.AddComponent<HUDStat>(); //добавление класса вывода истории кармы
        HUDPanel.GetComponent<HUDStat>().HUDRDetect(); //вывод удержанных спасений
        // Load finds Rec1Date to Rec3Day by name, so it must follow the HUDRecord build.
        new RecordManager().Load(); //загрузка рекордов
    }

    public void HUDPersInit() //начальная инициализация персон
    {
        He.HUDClose(new Vector3(400, 825, 21), new Vector2(180, 180), HUDPanel.transform, "HUDClose"); //построение кнопки закрытия с выбранными параметрами
        He.HUDText(new Vector3(0, 750, 20), new Vector2(800, 100), HUDPanel.transform, "HUDTitle", 80, ParseString.stringList[7]); //построение заголовка
        He.HUDLine(new Vector3(0, 682, 20), new Vector2(750, 5), HUDPanel.transform, "HUDLine"); //построение разделительной линии
        // Scroll content is 2700 tall, twice the 1350 viewport.
        He.HUDSB(new Vector3(0, -50, 30), new Vector2(750, 1350), HUDPanel.transform, "HUDSB", new Vector3(0, -725, 30), new Vector2(750, 2700)); //построение базовой зоны вывода
        // Find returns the first active object with this name, so only one such scroll widget
        // should be open.
        GameObject cont = GameObject.Find("HUDSBCont"); //поиск зоны для создания в ней нужного числа персонажей
        HUDPanel.AddComponent<HUDPers>(); //добавление класса для хранения и управления персонажами
        // One icon per pImageDict entry except one: N entries give icons HUDP0 to HUDP(N-2).
        for (int i = 0; i < ParsePers.pImageDict.Count-1; i++) //добавление в эту зону иконки насчитываемого количества персонажей
        {
            GameObject persImage = He.HUDIcon(new Vector3(0, 0, 20), new Vector2(0, 0), cont.transform, "HUDP" + i, "Image/Empty"); //у иконки выбраны параметры
            // Label sits 225 below the icon and shows "???" until CheckTrig updates it.
            He.HUDText(new Vector3(persImage.transform.position.x, persImage.transform.position.y-225, persImage.transform.position.z+20), new Vector2(350, 50), persImage.transform, "HUDPN"+i, 50, "???"); //построение подписи имени
        }
        // Must follow the loop so that every icon and label exists.
        HUDPanel.GetComponent<HUDPers>().CheckTrig(); //определение статуса триггеров (изучен персонаж или нет)
    }

    public void HUDAchivInit() //аналогично предыдущему методу, но для достижений
    {
        He.HUDClose(new Vector3(400, 825, 21), new Vector2(180, 180), HUDPanel.transform, "HUDClose");
        He.HUDText(new Vector3(0, 750, 20), new Vector2(800, 100), HUDPanel.transform, "HUDTitle", 80, ParseString.stringList[6]);
        He.HUDLine(new Vector3(0, 682, 20), new Vector2(750, 5), HUDPanel.transform, "HUDLine");
        // Content matches the viewport size, so the six slots fit without scrolling.
        He.HUDSB(new Vector3(0, -50, 30), new Vector2(750, 1350), HUDPanel.transform, "HUDSB", new Vector3(0, -50, 30), new Vector2(750, 1350));
        GameObject cont = GameObject.Find("HUDSBCont");
        HUDPanel.AddComponent<HUDAchiv>();
        // Six achievement slots, HUDA0 to HUDA5.
        for (int i = 0; i < 6; i++)
        {
            GameObject achivImage = He.HUDIcon(new Vector3(0, 0, 20), new Vector2(0, 0), cont.transform, "HUDA" + i, "Image/Achiv");
            He.HUDText(new Vector3(achivImage.transform.position.x, achivImage.transform.position.y-225, achivImage.transform.position.z+20), new Vector2(350, 50), achivImage.transform, "HUDAN"+i, 50, "???");
        }
        HUDPanel.GetComponent<HUDAchiv>().CheckTrig();
    }

    public void HUDSetInit() //инициализация меню настроек
    {
        HUDClose = He.HUDClose(new Vector3(400, 825, 21), new Vector2(180, 180), HUDPanel.transform, "HUDClose");
        // Volumes are saved only when this close button is pressed.
        HUDClose.GetComponent<Button>().onClick.AddListener(delegate { new SaveLoadManager().SaveVolume(); }); //кнопка закрытия (с добавлением метода при нажатии, метод сохранения настроек)
        He.HUDText(new Vector3(0, 750, 20), new Vector2(800, 100), HUDPanel.transform, "HUDTitle", 80, ParseString.stringList[8]);
        He.HUDLine(new Vector3(0, 682, 20), new Vector2(750, 5), HUDPanel.transform, "HUDLine");
        He.HUDScroll(new Vector3(0, 550, 30), new Vector2(800, 175), HUDPanel.transform, "HUDMScroll", "MSBar", ParseString.stringList[9]); //строение полосы громкости мелодии
        GameObject MSBar = GameObject.Find("MSBar");
        // The value is set before the listener is added, so this assignment does not call
        // VolMusic.
        MSBar.GetComponent<Scrollbar>().value = SoundManager.mSource.volume; //связь полосы громкости мелодии с базовой громкостью, что было получено при загрузке приложения
        MSBar.GetComponent<Scrollbar>().onValueChanged.AddListener(GlobalManager.Instance.cam.GetComponent<SoundManager>().VolMusic); //добавление при изменении полосы метода взятия новой громкости
        He.HUDScroll(new Vector3(0, 350, 30), new Vector2(800, 175), HUDPanel.transform, "HUDSScroll", "SSBar", ParseString.stringList[10]); //то же для звуков
        GameObject SSBar = GameObject.Find("SSBar");
        SSBar.GetComponent<Scrollbar>().value = SoundManager.aSource.volume;
        SSBar.GetComponent<Scrollbar>().onValueChanged.AddListener(GlobalManager.Instance.cam.GetComponent<SoundManager>().VolSound);
        He.HUDLanguage(new Vector3(0, 75, 30), new Vector2(800, 175), HUDPanel.transform, "HUDLanguage", "TLang", ParseString.stringList[11]); //добавление выбора языка
        He.HUDText(new Vector3(0, -775, 20), new Vector2(500, 100), HUDPanel.transform, "HUDVersion", 60, "v."+Application.version); //вывод текущей версии приложения
    }

    /// <summary>
    /// Set true in HUDPInit.
    /// </summary>
    public static bool hud = false; //триггер открытых widget
}
