/*
 * Fills the six achievement slots HUDA0 to HUDA5 and their name labels for each flag set in
 * HUDTAchiv; slots whose flag is unset keep their contents.
 */
using UnityEngine;
using UnityEngine.UI;

public class HUDAchiv : MonoBehaviour{
	public void CheckTrig(){
		for (int i = 0 ; i < 6 ; i++){
			if (GlobalManager.HUDTAchiv[i]){
				GameObject.Find("HUDA" + i).GetComponent<Image>().sprite = Resources.Load<Sprite>(ParseAchiv.aImageDict[i]);
				GameObject.Find("HUDAN" + i).GetComponent<Text>().text = ParseAchiv.aNameDict[i];
			}
		}
	}
}
