/*
 * Swipe plays the flip sound, spawns a fresh Card prefab under the avatar and destroys the current
 * card.
 */
using UnityEngine;

public class CardInit : MonoBehaviour {
	//同じプレハブをHierarchyにインスタンス
	public void CreateCard(){
		GameObject go = Instantiate(Resources.Load("Prefab/Card"), Singleton<GlobalManager>.Instance.avatar.GetComponent<Transform>()) as GameObject;
		go.transform.rotation = Quaternion.identity;
		// The name must be Card, because the drag and tap raycasts match on it.
		go.name = "Card";
	}
		
	//カードを削除して作成する(効果音を含む)
	public void Swipe(){
		Singleton<GlobalManager>.Instance.cam.GetComponent<SoundManager>().PlaySound("Sound/Effect/Flip");
		CreateCard();
		Destroy(CardScript.cardT.gameObject);
	}
}
