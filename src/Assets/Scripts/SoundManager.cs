/*
 * At start, adds one audio source for music and one for effects, shares them through static
 * fields, and sets their volumes from saved percentages. The volume handlers take a value from 0
 * to 1 and keep the rounded percentage in the global manager.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour //управление звуком
{
    public static AudioSource mSource, aSource; //мелодия и звуки

    void Start()
    {
        mSource = gameObject.AddComponent<AudioSource>();
        aSource = gameObject.AddComponent<AudioSource>();
        GlobalManager.Instance.mVol = PlayerPrefs.GetInt("mVol", 100); //громкости из настроек
        GlobalManager.Instance.sVol = PlayerPrefs.GetInt("sVol", 100);
        // Converts a percentage to a 0–1 volume: 75 gives 0.75, and a key that was never saved
        // gives 100, full volume.
        mSource.volume = GlobalManager.Instance.mVol / 100f;
        aSource.volume = GlobalManager.Instance.sVol / 100f;
    }

    public void PlaySound(string path) //проигрывание звука
    {
        aSource.clip = Resources.Load<AudioClip>(path);
        aSource.Play();
    }

    public void VolMusic(float vol) //громкость мелодии
    {
        mSource.volume = vol;
        GlobalManager.Instance.mVol = Mathf.RoundToInt(vol * 100);
    }

    public void VolSound(float vol) //громкость звуков
    {
        aSource.volume = vol;
        GlobalManager.Instance.sVol = Mathf.RoundToInt(vol * 100);
    }
}
