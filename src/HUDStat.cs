/*
 * Shows good and evil karma as two fill bars with counters, read from GlobalManager every frame.
 * It can also switch four progress markers. Start caches the widgets by name and empties both
 * bars, so those four objects must exist when the component starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class HUDStat : MonoBehaviour
{
    Image mGood;
    Image mEvil;
    Text cGood;
    Text cEvil;

    void Start()
    {
        mGood = GameObject.Find("MGood").GetComponent<Image>();
        mEvil = GameObject.Find("MEvil").GetComponent<Image>();
        cGood = GameObject.Find("CGood").GetComponent<Text>();
        cEvil = GameObject.Find("CEvil").GetComponent<Text>();

        mGood.fillAmount = 0f;
        mEvil.fillAmount = 0f;
    }

    void Update()
    {
        HUDKarma();
    }

    void HUDKarma()
    {
        // This simplifies to gKarma/(gKarma+eKarma). For example, with good 3 and evil 1: 100/4 =
        // 25, then 25×3 = 75, then 75/100 = 0.75. The evil bar gets 0.25, so the two fills always
        // add up to 1.
        float fG = 100f / (Singleton<GlobalManager>.Instance.gKarma + Singleton<GlobalManager>.Instance.eKarma) * Singleton<GlobalManager>.Instance.gKarma / 100f;
        float fE = 100f / (Singleton<GlobalManager>.Instance.gKarma + Singleton<GlobalManager>.Instance.eKarma) * Singleton<GlobalManager>.Instance.eKarma / 100f;
        if (mGood.fillAmount != fG)
        {
            // Each frame the bar moves a share of the remaining gap equal to deltaTime×2, which is
            // about 3.3% at 60 fps. The fill eases toward the target rather than jumping to it.
            mGood.fillAmount = Mathf.Lerp(mGood.fillAmount, fG, Time.deltaTime * 2);
        }
        if (mEvil.fillAmount != fE)
        {
            mEvil.fillAmount = Mathf.Lerp(mEvil.fillAmount, fE, Time.deltaTime * 2);
        }
        cGood.text = Singleton<GlobalManager>.Instance.gKarma.ToString();
        cEvil.text = Singleton<GlobalManager>.Instance.eKarma.ToString();

    }

    /// <summary>
    /// Not called from Update, so other code must call it after the flags change. Each marker RH1
    /// to RH4 under the child "HUDProgress" is shown exactly when its flag (money, army, people,
    /// science) is true.
    /// </summary>
    public void HUDRDetect()
    {
        if (Singleton<GlobalManager>.Instance.rMoney)
        {
            transform.Find("HUDProgress/RH1").gameObject.SetActive(true);
        }
        else
        {
            transform.Find("HUDProgress/RH1").gameObject.SetActive(false);
        }
        if (Singleton<GlobalManager>.Instance.rArmy)
        {
            transform.Find("HUDProgress/RH2").gameObject.SetActive(true);
        }
        else
        {
            transform.Find("HUDProgress/RH2").gameObject.SetActive(false);
        }
        if (Singleton<GlobalManager>.Instance.rPeople)
        {
            transform.Find("HUDProgress/RH3").gameObject.SetActive(true);
        }
        else
        {
            transform.Find("HUDProgress/RH3").gameObject.SetActive(false);
        }
        if (Singleton<GlobalManager>.Instance.rScience)
        {
            transform.Find("HUDProgress/RH4").gameObject.SetActive(true);
        }
        else
        {
            transform.Find("HUDProgress/RH4").gameObject.SetActive(false);
        }

    }
}
