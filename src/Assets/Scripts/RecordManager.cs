/*
 * Keeps a top-three table of best days reached in PlayerPrefs and writes it to the record text
 * fields. Save compares the current day from GlobalManager with the stored days and shifts lower
 * entries down; Load reads the same keys and needs the Rec text objects to exist already, which
 * HUDStatInit ensures by building the record zone before calling it.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class RecordManager
{
    public RecordManager()
    {
        
    }

    public void Save() //сохранение рекордов
    {
        // Absent keys count as day 1, so on a first run any day above 1 is stored.
        int R1Day = 1, R2Day = 1, R3Day = 1;
        if (PlayerPrefs.HasKey("R1Day"))
        {
            R1Day = PlayerPrefs.GetInt("R1Day"); //взятие информации из спец файла
        }
        if (PlayerPrefs.HasKey("R2Day"))
        {
            R2Day = PlayerPrefs.GetInt("R2Day");
        }
        if (PlayerPrefs.HasKey("R3Day"))
        {
            R3Day = PlayerPrefs.GetInt("R3Day");
        }

        int day = GlobalManager.Instance.day; //текущий день
        // Comparison is strict: a day equal to a record does not enter. With stored 40, 30, 20 and
        // day 35, the first test fails and the second passes, so 30 moves to third, 35 becomes
        // second and 20 is dropped.
        if(day > R1Day) //по выше и ниже расположенным рекордам
        {
            PlayerPrefs.SetString("R3Date", PlayerPrefs.GetString("R2Date"));
            PlayerPrefs.SetInt("R3Day", PlayerPrefs.GetInt("R2Day"));
            PlayerPrefs.SetString("R2Date", PlayerPrefs.GetString("R1Date"));
            PlayerPrefs.SetInt("R2Day", PlayerPrefs.GetInt("R1Day"));
            // The date is day, month and year joined with dots, with no zero padding.
            PlayerPrefs.SetString("R1Date", GlobalManager.Instance.dVal + "." + GlobalManager.Instance.mVal + "." + GlobalManager.Instance.yVal);
            PlayerPrefs.SetInt("R1Day", GlobalManager.Instance.day);
        }
        else if(day > R2Day)
        {
            PlayerPrefs.SetString("R3Date", PlayerPrefs.GetString("R2Date"));
            PlayerPrefs.SetInt("R3Day", PlayerPrefs.GetInt("R2Day"));
            PlayerPrefs.SetString("R2Date", GlobalManager.Instance.dVal + "." + GlobalManager.Instance.mVal + "." + GlobalManager.Instance.yVal);
            PlayerPrefs.SetInt("R2Day", GlobalManager.Instance.day);
        }
        else if(day > R3Day)
        {
            PlayerPrefs.SetString("R3Date", GlobalManager.Instance.dVal + "." + GlobalManager.Instance.mVal + "." + GlobalManager.Instance.yVal);
            PlayerPrefs.SetInt("R3Day", GlobalManager.Instance.day);
        }
    }

    public void Load() //вывод рекордов
    {
        Text R1Date = GameObject.Find("Rec1Date").GetComponent<Text>();
        Text R1Day = GameObject.Find("Rec1Day").GetComponent<Text>();
        Text R2Date = GameObject.Find("Rec2Date").GetComponent<Text>();
        Text R2Day = GameObject.Find("Rec2Day").GetComponent<Text>();
        Text R3Date = GameObject.Find("Rec3Date").GetComponent<Text>();
        Text R3Day = GameObject.Find("Rec3Day").GetComponent<Text>();

        // Each rank shows its stored date, then the day count followed by the label at index 12 of
        // the string list.
        R1Date.text = "1. " + PlayerPrefs.GetString("R1Date");
        R1Day.text = PlayerPrefs.GetInt("R1Day") + " " + ParseString.stringList[12];
        R2Date.text = "2. " + PlayerPrefs.GetString("R2Date");
        R2Day.text = PlayerPrefs.GetInt("R2Day") + " " + ParseString.stringList[12];
        R3Date.text = "3. " + PlayerPrefs.GetString("R3Date");
        R3Day.text = PlayerPrefs.GetInt("R3Day") + " " + ParseString.stringList[12];
    }
}
