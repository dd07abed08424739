/*
 * Base for all card kinds: the constructor runs CardLoad, CardInit and CardInfo in that order, so
 * a subclass loads its XML list and picks UpdateManager.id before the card is filled from
 * XmlLoader.listInfo at that id. CardScript calls CardLogic every frame to drag the card by touch
 * or the A/D keys and to hand a released swipe to ChStat.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class Card {
	//HUDの文章が入る
	public Text lText;
	public Text rText;

	//状態初期化
	public Card(){
		// These virtual calls run before any subclass constructor body runs.
		CardLoad();
		CardInit();
		CardInfo();
	}

	//XMLを読み込む
	public virtual void CardLoad(){
	}

	//必要ならここで状態を初期化する
	public virtual void CardInit(){
	}

	//カードの情報を更新する
	public virtual void CardInfo(){
		CardScript.cardImage.sprite = Resources.Load<Sprite>(ParsePers.pImageDict[XmlLoader.listInfo[UpdateManager.id].imageId]);
		Singleton<GlobalManager>.Instance.pName.text = ParsePers.pNameDict[XmlLoader.listInfo[UpdateManager.id].nameId];
		Singleton<GlobalManager>.Instance.pPosit.text = ParsePers.pPositDict[XmlLoader.listInfo[UpdateManager.id].nameId];
		Singleton<GlobalManager>.Instance.mText.text = XmlLoader.listInfo[UpdateManager.id].mainText.Replace("\\n", "\n");
	}

	//カードのロジック
	public virtual void CardLogic(){
		//タッチ処理
		try{
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			// When the raycast hits no collider, hit.transform is null, the empty catch drops the
			// exception, and the card stays where it is.
			if(Input.touchCount > 0 && 
				hit.transform.name == "Card" &&
				!HUDManager.hud){
				Vector2 deltaPos = Input.GetTouch(0).deltaPosition;
				CardScript.cardT.Translate(deltaPos.x, 0, 0);
				CardScript.cardT.Rotate(0, 0, deltaPos.x * -0.01f);
			}
		}catch{
		}

		//キーボード処理
		if(Input.GetKey(KeyCode.A) && !HUDManager.hud){
			CardScript.cardT.Translate(-10, 0, 0);
			CardScript.cardT.Rotate(0, 0, 0.1f);
		}
		if(Input.GetKey(KeyCode.D) && !HUDManager.hud){
			CardScript.cardT.Translate(10, 0, 0);
			CardScript.cardT.Rotate(0, 0, -0.1f);
		}

		//タッチ判定(左)
		if(Input.touchCount > 0){
			if(Input.GetTouch(0).phase == TouchPhase.Ended
				&& CardScript.cardV.x < -150){
				new ChStat().ChStatL();
			}
		}

		//タッチ判定(右)
		if(Input.touchCount > 0){
			if(Input.GetTouch(0).phase == TouchPhase.Ended
				&& CardScript.cardV.x > 150){
				new ChStat().ChStatR();
			}
		}

		//キーボード入力判定(左)
		if(Input.GetKeyUp(KeyCode.A) && CardScript.cardV.x < -30){
			new ChStat().ChStatL();
		}

		//キーボード入力判定(右)
		if(Input.GetKeyUp(KeyCode.D) && CardScript.cardV.x > 30){
			new ChStat().ChStatR();
		}

		//ChText更新
		GameObject.Find("LeftChoise").GetComponent<Text>().text = XmlLoader.listInfo[UpdateManager.id].lChText;
		GameObject.Find("RightChoise").GetComponent<Text>().text = XmlLoader.listInfo[UpdateManager.id].rChText;
	}

}
