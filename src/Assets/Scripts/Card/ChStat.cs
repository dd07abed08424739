using UnityEngine;

/// <summary>
/// Applies a chosen answer: it sets the left or right choice flag and adds that side's four stat
/// changes from the current card. It then runs the trigger, day, time and rescue checks on the
/// camera's managers before Swipe replaces the card.
/// </summary>
class ChStat{
	//Lインスタンス
	public ChStat(){
	}

	//ステータスを変更する(左)
	public void ChStatL(){
		//xml初期化
		Singleton<GlobalManager>.Instance.lChoise = true;

		//ステータス変化
		Singleton<GlobalManager>.Instance.money += XmlLoader.listInfo[UpdateManager.id].lMoney;
		// Each stat gets this side's delta; for example, lArmy of -10 turns army 25 into 15.
		// Results may leave the 0 to 50 range, which CardBefore and CardRescue then act on.
		Singleton<GlobalManager>.Instance.army += XmlLoader.listInfo[UpdateManager.id].lArmy;
		Singleton<GlobalManager>.Instance.people += XmlLoader.listInfo[UpdateManager.id].lPeople;
		Singleton<GlobalManager>.Instance.science += XmlLoader.listInfo[UpdateManager.id].lScience;

		//カードを更新する
		Singleton<GlobalManager>.Instance.cam.GetComponent<TriggerManager>().CheckTrigger();
		Singleton<GlobalManager>.Instance.cam.GetComponent<UpdateManager>().ChangeDay();
		Singleton<GlobalManager>.Instance.cam.GetComponent<TimeManager>().ChangeTime();
		Singleton<GlobalManager>.Instance.cam.GetComponent<RescueManager>().RescueDetect();
		// Swipe runs last, so the new card's Start sees the updated stats, state and choice flag.
		Singleton<GlobalManager>.Instance.cam.GetComponent<CardInit>().Swipe();
	}

	//ステータスを変更する(右)
	public void ChStatR(){
		//Xml初期化
		Singleton<GlobalManager>.Instance.rChoise = true;

		//ステータス変化
		Singleton<GlobalManager>.Instance.money += XmlLoader.listInfo[UpdateManager.id].rMoney;
		Singleton<GlobalManager>.Instance.army += XmlLoader.listInfo[UpdateManager.id].rArmy;
		Singleton<GlobalManager>.Instance.people += XmlLoader.listInfo[UpdateManager.id].rPeople;
		Singleton<GlobalManager>.Instance.science += XmlLoader.listInfo[UpdateManager.id].rScience;
		
		//カードを更新する
		Singleton<GlobalManager>.Instance.cam.GetComponent<TriggerManager>().CheckTrigger();
		Singleton<GlobalManager>.Instance.cam.GetComponent<UpdateManager>().ChangeDay();
		Singleton<GlobalManager>.Instance.cam.GetComponent<TimeManager>().ChangeTime();
		Singleton<GlobalManager>.Instance.cam.GetComponent<RescueManager>().RescueDetect();
		// The order matches ChStatL, and the rChoise flag set above is what CardDay follows to
		// rNextId.
		Singleton<GlobalManager>.Instance.cam.GetComponent<CardInit>().Swipe();
	}

}
