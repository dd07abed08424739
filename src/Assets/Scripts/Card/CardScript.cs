/*
 * Component on the card prefab. Start refreshes the HUD and state, then builds the card object for
 * GlobalManager.state, whose constructor loads and shows its data. Each frame it eases the card
 * back when it is untouched, runs the card logic, and saves the card's transform and position in
 * statics that Card and CardInit read.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardScript : MonoBehaviour {
	//カード状態
	public static Image cardImage;
	public Text lText;
	public Text rText;
	public static Transform cardT;
	public static Vector3 cardV;
	ICardLogic cl;

	private void Start(){
		cardImage = GetComponent<Image>();
		Singleton<GlobalManager>.Instance.cam.GetComponent<HUDManager>().InitCardStat();
		//現在のステータスの状況を確認する
		Singleton<GlobalManager>.Instance.cam.GetComponent<UpdateManager>().CheckState();
		cardV = new Vector3(0,0,0);
		NextCard();
	}

	private void Update(){
		//カードごとに処理を変数に返す
		Singleton<GlobalManager>.Instance.cam.GetComponent<HUDManager>().ChIColor();
		CardUpdate();
		cl.CardLogic();
		cardT = transform;
		// These are stored after CardLogic, so the logic always sees last frame's position.
		cardV = transform.localPosition;
	}

	//カード状態更新
	private void NextCard(){
		switch (Singleton<GlobalManager>.Instance.state) {
		case 0:
			cl = new CardDay();
			break;
		case 1:
			cl = new CardRandom();
			break;
		case 2:
			cl = new CardBefore();
			break;
		case 3:
			cl = new CardRescue();
			break;
		case 4:
			cl = new CardGO();
			break;
		}
		// The flags are cleared only after construction, because CardDay.CardInit reads them to
		// follow the answered choice.
		Singleton<GlobalManager>.Instance.lChoise = false;
		Singleton<GlobalManager>.Instance.rChoise = false;
	}

	public void CardUpdate(){
		if(Input.touchCount == 0){
			//移動アニメーション
			transform.position = Vector3.Lerp(transform.position, Singleton<GlobalManager>.Instance.avatar.transform.position, 0.1f);
			transform.rotation = Quaternion.Slerp(transform.rotation, Singleton<GlobalManager>.Instance.avatar.transform.rotation, 0.1f);
		}
		// Label alpha follows the offset: x = -50 gives the left label an alpha of 0.5, and it
		// reaches 1 at x = -100.
		lText.color = new Color(255, 255, 255, cardV.x / -100);
		rText.color = new Color(255, 255, 255, cardV.x / 100);

	}

}
