/*
 * For each index whose GlobalManager.HUDTPers flag is set, swaps the HUDP image and HUDPN label to
 * that entry's sprite and name.
 */
using UnityEngine;
using UnityEngine.UI;

public class HUDPers : MonoBehaviour
{
    public HUDPers () {}

    public void CheckTrig ()
    {
        for (int i = 0; i < ParsePers.pImageDict.Count-1; i++)
        {
            if (GlobalManager.HUDTPers[i])
            {
                GameObject.Find("HUDP" + i).GetComponent<Image>().sprite=(Resources.Load(ParsePers.pImageDict[i], typeof(Sprite)) as Sprite);
                GameObject.Find("HUDPN" + i).GetComponent<Text>().text = ParsePers.pNameDict[i];
            }
        }
    }
}
