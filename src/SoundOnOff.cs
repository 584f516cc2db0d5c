/*
 * Mutes or unmutes the game by setting the mixer's "MasterVolume" to -80 or 0 and swapping the
 * button sprite. It reads the saved "isMute" flag at start and toggles it on each press.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class SoundOnOff : MonoBehaviour {
	
	private bool isMute;
	[SerializeField] private Sprite SoundOn;
	[SerializeField] private Sprite SoundOff;
	[SerializeField] private AudioMixer am;
	// Use this for initialization
	void Start () {
        if (PlayerPrefs.GetInt("isMute")==1)
        {
            isMute = true;
        }
		if(isMute)
		{
			GetComponent<Image>().sprite = SoundOff;
			am.SetFloat("MasterVolume", -80);
		}
		else
		{
			GetComponent<Image>().sprite = SoundOn;
			am.SetFloat("MasterVolume", 0);
		}
	}	
	public void muteSound()
	{	
		isMute= !isMute;

        // Flips the saved 0/1 value: |0-1| = 1 and |1-1| = 0.
        PlayerPrefs.SetInt("isMute", System.Math.Abs(PlayerPrefs.GetInt("isMute") - 1));

        if (isMute)
		{
			GetComponent<Image>().sprite = SoundOff;
			am.SetFloat("MasterVolume", -80);
		}
		else
		{
			GetComponent<Image>().sprite = SoundOn;
			am.SetFloat("MasterVolume", 0);
		}
	}
}
