using UnityEngine;

/// <summary>
/// Reads the saved language id into GlobalManager.lang and PLang. With no saved key, id 0 (English)
/// is used.
/// </summary>
public class LanguageManager //класс управления загружаемым языком в данный момент
{
    public LanguageManager()
    {
        if (PlayerPrefs.HasKey("LangId")) //если есть информация о языке
        {
            GlobalManager.Instance.lang = PlayerPrefs.GetInt("LangId"); //взять информацию с наличия ключа языка
        }
        else //для неопознанного языка добавляем вариант на английском
        {
            GlobalManager.Instance.lang = 0;
        }

        // Any id other than 0 or 1 leaves PLang unchanged.
        switch(GlobalManager.Instance.lang) //на основе номера подбираем язык
        {
            case 0: GlobalManager.Instance.PLang = "English"; break;
            case 1: GlobalManager.Instance.PLang = "Russian"; break;
        }
    }
}
