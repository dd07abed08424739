/*
 * Stores the global music and sound volumes in PlayerPrefs under mVol and sVol.
 */
using UnityEngine;

public class SaveLoadManager //сохранение настроек
{
    public void SaveVolume() //сохранение громкостей
    {
        PlayerPrefs.SetInt("mVol", GlobalManager.Instance.mVol);
        PlayerPrefs.SetInt("sVol", GlobalManager.Instance.sVol);
    }
}
