/*
 * After a card is answered, marks its person as seen and unlocks achievement trigger id minus one
 * for ids 1 to 6. It also counts good or bad karma from the summed effects of the chosen side,
 * using the right side whenever the left was not chosen.
 */
using UnityEngine;

public class TriggerManager : MonoBehaviour //триггеры отвеченной карты
{
    public void CheckTrigger()
    {
        Info card = XmlLoader.listInfo[UpdateManager.id];
        GlobalManager.HUDTPers[card.nameId] = true; //персона изучена
        if (card.trId >= 1 && card.trId <= 6) //открытие достижения
        {
            GlobalManager.HUDTAchiv[card.trId - 1] = true;
        }

        int sum = GlobalManager.Instance.lChoise //сумма эффектов выбранного варианта
            ? card.lMoney + card.lArmy + card.lPeople + card.lScience
            : card.rMoney + card.rArmy + card.rPeople + card.rScience;
        // A sum of exactly zero changes neither karma count.
        if (sum > 0) //добрая карма
        {
            GlobalManager.Instance.gKarma++;
        }
        else if (sum < 0) //злая карма
        {
            GlobalManager.Instance.eKarma++;
        }
    }
}
