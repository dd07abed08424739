/// <summary>
/// Shows the story card for the current day: on a fresh spawn it loads the XML list mapped to that
/// day, otherwise it follows the left or right next id of the card just answered.
/// </summary>
public class CardDay : Card, ICardLogic{
	//Xmlファイルを読み込む
	public CardDay(){
	}

	//カードのロジック
	public override void CardLogic(){
		//背景のコード
		base.CardLogic();
	}

	//Xmlからロードする
	public override void CardLoad(){
		//Fspawn = falseの時は実行されない
		if(UpdateManager.fSpawn){
			//辞書のカギを指定

			foreach(int item in  ParseDays.dayDict.Keys){
				if(Singleton<GlobalManager>.Instance.day == item){
					new XmlLoader(ParseDays.dayDict[item]);
				}
			}
		}
	}

	//必要ならここで状態を初期化する
	public override void CardInit(){
		// A fresh spawn restarts at id 0. A card whose next ids are both 0 keeps its id. After one
		// jump the cleared choice flags stop any further jumps. An empty list changes nothing.
		for (int i = 0 ; i < XmlLoader.listInfo.Count  ; i++){
			if (UpdateManager.fSpawn){
				UpdateManager.fSpawn = false;
				UpdateManager.id = 0;
				return;
			}
			if (XmlLoader.listInfo[UpdateManager.id].lNextId == 0)
				if (XmlLoader.listInfo[UpdateManager.id].rNextId == 0)
					continue;

			if(Singleton<GlobalManager>.Instance.lChoise){
				UpdateManager.id = XmlLoader.listInfo[UpdateManager.id].lNextId;
				Singleton<GlobalManager>.Instance.lChoise = false;
			}else if(Singleton<GlobalManager>.Instance.rChoise){
				UpdateManager.id = XmlLoader.listInfo[UpdateManager.id].rNextId;
				Singleton<GlobalManager>.Instance.rChoise = false;
			}
		}
	}

	//カード情報の反映
	public override void CardInfo(){
		base.CardInfo();
	}

}
