/// <summary>
/// Shows the warning card for a stat that has left its range: it loads the PreGameOver list for the
/// current language, then CardInit picks the id and sets the next phase flag.
/// </summary>
public class CardBefore : Card, ICardLogic {
	//Xmlファイルを読み込む
	public CardBefore(){
	}

	public override void CardLogic(){
		base.CardLogic();
	}
	//Xmlからロードする
	public override void CardLoad(){
		new XmlLoader("Language/" + Singleton<GlobalManager>.Instance.PLang + "/GameOver/PreGameOver");
	}

	//状態を確認してidを変更する
	public override void CardInit(){
		float[] statStr = {Singleton<GlobalManager>.Instance.money, 
			Singleton<GlobalManager>.Instance.army, 
			Singleton<GlobalManager>.Instance.people, 
			Singleton<GlobalManager>.Instance.science
		};
		bool[] resStat = {
			Singleton<GlobalManager>.Instance.rMoney,
			Singleton<GlobalManager>.Instance.rArmy,
			Singleton<GlobalManager>.Instance.rPeople,
			Singleton<GlobalManager>.Instance.rScience,
		};

		// Stats are checked in array order. The first at or below 0 gives id 2i and the first at
		// or above 50 gives 2i+1, so army at 55 gives id 3. With all stats in range, the id and
		// flags stay unchanged.
		for (int i = 0 ; i < statStr.Length ; i++){
			if (statStr[i] <= 0){
				UpdateManager.id = 2 * i;
				if (resStat[i]){
					UpdateManager.res = true;
				}else{
					UpdateManager.go = true;
				}
				break;
			}else if (statStr[i] >= 50){
				UpdateManager.id = 2 * i + 1;
				if (resStat[i]){
					UpdateManager.res = true;
				}else{
					UpdateManager.go = true;
				}
				break;
			}
		}
	}	

	//カード情報の反映
	public override void CardInfo(){
		base.CardInfo();
	}
}
