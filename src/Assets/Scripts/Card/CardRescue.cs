/// <summary>
/// Rescue card for a stat out of range whose one-time rescue is still available: it loads the
/// ResGameOver list, resets that stat and picks the matching card. Checks run money, army, people,
/// then science, low before high, and only the first match acts. If nothing matches, the id stays
/// unchanged.
/// </summary>
public class CardRescue : Card, ICardLogic{
	public CardRescue(){
	}

	public override void CardLogic(){
		base.CardLogic();
	}

	public override void CardLoad(){
		new XmlLoader("Language/" + Singleton<GlobalManager>.Instance.PLang + "/GameOver/ResGameOver");
	}

	public override void CardInit(){
		if (Singleton<GlobalManager>.Instance.money <= 0 && Singleton<GlobalManager>.Instance.rMoney) {
			// Ids 0 to 7 follow the same 2i / 2i+1 layout as CardBefore. For example, people at -5
			// with rPeople set gives people 20, rPeople false and id 4.
			ResGOlog(ref Singleton<GlobalManager>.Instance.money, 20, ref Singleton<GlobalManager>.Instance.rMoney, 0);
		} else if (Singleton<GlobalManager>.Instance.money >= 50 && Singleton<GlobalManager>.Instance.rMoney) {
			ResGOlog(ref Singleton<GlobalManager>.Instance.money, 30, ref Singleton<GlobalManager>.Instance.rMoney, 1);			
		} else if (Singleton<GlobalManager>.Instance.army <= 0 && Singleton<GlobalManager>.Instance.rArmy) {
			ResGOlog(ref Singleton<GlobalManager>.Instance.army, 20, ref Singleton<GlobalManager>.Instance.rArmy, 2);
		} else if (Singleton<GlobalManager>.Instance.army >= 50 && Singleton<GlobalManager>.Instance.rArmy) {
			ResGOlog(ref Singleton<GlobalManager>.Instance.army, 30, ref Singleton<GlobalManager>.Instance.rArmy, 3);
		} else if (Singleton<GlobalManager>.Instance.people <= 0 && Singleton<GlobalManager>.Instance.rPeople) {
			ResGOlog(ref Singleton<GlobalManager>.Instance.people, 20, ref Singleton<GlobalManager>.Instance.rPeople, 4);
		} else if (Singleton<GlobalManager>.Instance.people >= 50 && Singleton<GlobalManager>.Instance.rPeople) {
			ResGOlog(ref Singleton<GlobalManager>.Instance.people, 30, ref Singleton<GlobalManager>.Instance.rPeople, 5);
		} else if (Singleton<GlobalManager>.Instance.science <= 0 && Singleton<GlobalManager>.Instance.rScience) {
			ResGOlog(ref Singleton<GlobalManager>.Instance.science, 20, ref Singleton<GlobalManager>.Instance.rScience, 6);
		} else if (Singleton<GlobalManager>.Instance.science >= 50 && Singleton<GlobalManager>.Instance.rScience) {
			ResGOlog(ref Singleton<GlobalManager>.Instance.science, 30, ref Singleton<GlobalManager>.Instance.rScience, 7);
		}
	}

	//共通回路
	private void ResGOlog (ref float stat, float val, ref bool resFlag, int num){
		// The ref parameters write straight into the GlobalManager fields. A low stat returns to
		// 20 and a high one to 30. Clearing the flag means each stat is rescued only once, and res
		// is cleared as well.
		stat = val;
		resFlag = false;
		UpdateManager.id = num;
		UpdateManager.res = false;
	}

	public override void CardInfo(){
		base.CardInfo();
	}
}
