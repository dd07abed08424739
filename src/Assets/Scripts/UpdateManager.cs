using System.Collections.Generic;
using UnityEngine;

public class UpdateManager : MonoBehaviour //управление картами и днями
{
    //переменные
    public static int id; //id текущей карты
    public static bool fSpawn = true; //начало истории дня
    public static bool res, go; //спасение и конец игры
    public static int randomCount = 3; //сколько последних случайных событий не повторяются

    //методы
    void Start()
    {
        GlobalManager.Instance.Init();
        HUDManager.hud = false; //новая сцена без открытых widget
        new LanguageManager(); //выбор языка
        string path = "Language/" + GlobalManager.Instance.PLang + "/";
        new ParseString(path + "String");
        new ParseDays(path + "Days");
        ParsePers pers = new ParsePers();
        pers.ParsePersNormal(path + "Pers");
        pers.ParsePersGO(path + "PersGO");
        new ParseAchiv(path + "Achiv");
        new ParseHUD(path + "HUD");
        new ParseLang(path + "Lang");

        if (GlobalManager.HUDTAchiv == null) //триггеры создаются один раз за запуск
        {
            GlobalManager.HUDTAchiv = new List<bool>(new bool[6]);
            GlobalManager.HUDTPers = new List<bool>(new bool[ParsePers.pImageDict.Count]);
        }

        GetComponent<TimeManager>().ChangeTime(); //вывод дня и года
        GetComponent<CardInit>().CreateCard(); //первая карта
    }

    void Update()
    {
        HUDManager.Instance.ChStatBar();
    }

    public void CheckState() //состояние создаваемой карты
    {
        GlobalManager gm = GlobalManager.Instance;
        if (go)
        {
            gm.state = 4; //конец игры
        }
        else if (res)
        {
            gm.state = 3; //спасение
        }
        else if (gm.money <= 0 || gm.money >= 50 || gm.army <= 0 || gm.army >= 50 || gm.people <= 0 || gm.people >= 50 || gm.science <= 0 || gm.science >= 50)
        {
            gm.state = 2; //предупреждение
        }
        else if (fSpawn || gm.lChoise && XmlLoader.listInfo[id].lNextId != 0 || gm.rChoise && XmlLoader.listInfo[id].rNextId != 0)
        {
            gm.state = 0; //история дня
        }
        else
        {
            gm.state = 1; //случайное событие
        }
    }

    public void ChangeDay() //следующий день
    {
        GlobalManager.Instance.day++;
        if (ParseDays.dayDict.ContainsKey(GlobalManager.Instance.day)) //у дня есть история
        {
            fSpawn = true;
        }
    }
}
