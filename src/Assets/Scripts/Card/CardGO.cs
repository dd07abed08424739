/*
 * Game-over card: it loads the GameOver list, calls RecordManager.Save, hides the card image, and
 * shows the game-over name, position, text and background from the g dictionaries. It cannot be
 * dragged. A tap released on the card while the HUD is closed, or releasing Q, resets the spawn
 * and phase flags and loads the Start scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CardGO : Card, ICardLogic {
	public CardGO() {
	}

	public override void CardLogic() {
		//ChText更新
		GameObject.Find("LeftChoise").GetComponent<Text>().text = XmlLoader.listInfo[UpdateManager.id].lChText;
		GameObject.Find("RightChoise").GetComponent<Text>().text = XmlLoader.listInfo[UpdateManager.id].rChText;

		//タッチ処理
		RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
		// && binds tighter than ||, so releasing Q restarts whatever the touch or HUD state.
		if (Input.touchCount > 0 &&
			hit.transform != null && hit.transform.name == "Card" &&
			Input.GetTouch(0).phase == TouchPhase.Ended &&
			!HUDManager.hud || Input.GetKeyUp(KeyCode.Q)) {
			//Fspawn = trueの時だけリストを生成する
			UpdateManager.fSpawn = true;
			UpdateManager.res = false;
			UpdateManager.go = false;
			SceneManager.LoadScene ("Start");
		}
	}

	//Xmlから読み込む
	public override void CardLoad() {
		new XmlLoader("Language/" + Singleton<GlobalManager>.Instance.PLang + "/GameOver/GameOver");

		//リーダーボードに現在の値を送信する
		new RecordManager().Save();
	}

	//状態初期化
	public override void CardInit() {
	}
	
	//カード情報を更新する
	public override void CardInfo() {
		// The image is hidden so that only the background sprite set below shows.
		CardScript.cardImage.enabled = false;
		Singleton<GlobalManager>.Instance.pName.text = ParsePers.gNameDict[XmlLoader.listInfo[UpdateManager.id].nameId];
		Singleton<GlobalManager>.Instance.pPosit.text = ParsePers.gPositDict[XmlLoader.listInfo[UpdateManager.id].nameId];
		Singleton<GlobalManager>.Instance.mText.text = XmlLoader.listInfo[UpdateManager.id].mainText.Replace("\\n", "\n");
		Singleton<GlobalManager>.Instance.back.sprite = Resources.Load<Sprite>(ParsePers.gImageDict[XmlLoader.listInfo[UpdateManager.id].imageId]);
	}

}
