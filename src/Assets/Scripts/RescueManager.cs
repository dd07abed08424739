/*
 * Reads the trigger id of the current card and, for ids 7 to 10, sets the matching rescue flag on
 * the global manager; any other id changes nothing.
 */
using UnityEngine;

public class RescueManager : MonoBehaviour //получение спасений
{
    public void RescueDetect()
    {
        switch (XmlLoader.listInfo[UpdateManager.id].trId) //спасение показателя
        {
            case 7: GlobalManager.Instance.rMoney = true; break;
            case 8: GlobalManager.Instance.rArmy = true; break;
            case 9: GlobalManager.Instance.rPeople = true; break;
            case 10: GlobalManager.Instance.rScience = true; break;
        }
    }
}
