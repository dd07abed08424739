/*
 * Random event card: it loads the RandomStat list and draws an id, avoiding ids drawn recently.
 */
using UnityEngine;
using System.Collections.Generic;

public class CardRandom : Card, ICardLogic{
	public CardRandom(){
	}

	public override void CardLogic(){
		base.CardLogic();
	}

	public override void CardLoad(){
		new XmlLoader("Language/" + Singleton<GlobalManager>.Instance.PLang + "/RandomStat");
	}

	public override void CardInit(){
		List<int> idL = new List<int>();

		//数字をランダムで初期化
		int r = Random.Range(0, 100);
		//ランダムで数字を読み出して、引っこ抜く
		for (int i = 0 ; i < XmlLoader.listInfo.Count ; i++){
			// r runs from 0 to 99, and cards whose inCh is above r qualify; with r = 70, cards
			// with inCh 80 and 90 both qualify.
			if (XmlLoader.listInfo[i].inCh > r){
				idL.Add(XmlLoader.listInfo[i].id);
			}
		}
		int rep = Random.Range(0, idL.Count);
		UpdateManager.id = idL[rep];

		//Queueに入ってる数字を調べてReturn NextGo
		try{
			// An id already in idRep triggers a full redraw, including a new r. idRep holds at
			// most randomCount recent ids and drops the oldest when full.
			foreach (int re in GlobalManager.idRep){
				if (re == UpdateManager.id){
					CardInit();
					return;
				}
			}
		}catch{
		}

		//リピートリストに追加する
		if (GlobalManager.idRep.Count < UpdateManager.randomCount){
			GlobalManager.idRep.Enqueue(UpdateManager.id);
		}else{
			GlobalManager.idRep.Dequeue();
			GlobalManager.idRep.Enqueue(UpdateManager.id);
		}
	}

	public override void CardInfo(){
		base.CardInfo();
	}
}
