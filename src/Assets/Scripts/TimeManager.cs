/*
 * Stores today's real day, month and year in the global manager, then shows the game's day counter
 * and the real year in the HUD texts.
 */
using System;
using UnityEngine;

public class TimeManager : MonoBehaviour //дата, день и год
{
    public void ChangeTime()
    {
        DateTime now = DateTime.Now; //сегодняшняя дата для рекордов
        GlobalManager.Instance.dVal = now.Day;
        GlobalManager.Instance.mVal = now.Month;
        GlobalManager.Instance.yVal = now.Year;
        GlobalManager.Instance.dText.text = GlobalManager.Instance.day.ToString();
        GlobalManager.Instance.yText.text = GlobalManager.Instance.yVal.ToString();
    }
}
