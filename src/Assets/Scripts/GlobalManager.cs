using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shared game state. Init looks UI objects up by name, so it must run after the scene holding
/// MainText, Back, PName, PPosit and Avatar is loaded.
/// </summary>
public class GlobalManager : Singleton<GlobalManager> // глобальный управляющий класс
{
    //переменные
    [HideInInspector]
    public int lang, stage = 1; //язык и стадия игры
    public string PLang; //строка языка
    [HideInInspector]
    public int id, state; //id карт, состояние выбора карты
    public int day, mVol, sVol, dVal, mVal, yVal; //день, полученные из настроек: громкостей (музыки, звуков) и даты
    public int gKarma, eKarma; //карма и эффекты кармы
    /// <summary>
    /// Stats run 0..100. HUDManager divides by 100 for bar fill, so the starting 25 shows as a
    /// quarter-full bar.
    /// </summary>
    public float money = 25f, army = 25f, people = 25f, science = 25f; //показатели
    [HideInInspector]
    public Text dText, yText; //текст дня и текст года
    public bool rMoney, rArmy, rPeople, rScience; //полученные спасения показателей
    public bool lChoise, rChoise; //какой вариант используется
    /// <summary>
    /// Static, but Init replaces it with an empty queue, so queued ids do not survive a call to
    /// Init.
    /// </summary>
    public static Queue<int> idRep; //очередь id
    public static List<bool> HUDTAchiv, HUDTPers; //триггеры прочитанных достижений и изученных персонажей

    public GameObject cam;
    public Text mText; //текст события
    public Image back; //задный фон
    public Text pName, pPosit; //имя и пост персоны
    public GameObject avatar; //аватар персоны

    //методы
    void Awake()
    {
        // Other managers take SoundManager and HUDElement from this camera, so it must be named
        // exactly "Main Camera".
        cam = GameObject.Find("Main Camera"); //связь с главной камерой
    }

    public void Init()
    {
        mText = GameObject.Find("MainText").GetComponent<Text>();
        back = GameObject.Find("Back").GetComponent<Image>();
        pName = GameObject.Find("PName").GetComponent<Text>();
        pPosit = GameObject.Find("PPosit").GetComponent<Text>();
        avatar = GameObject.Find("Avatar");
        idRep = new Queue<int>();
    }
}
