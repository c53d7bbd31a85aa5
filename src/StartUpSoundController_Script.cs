using UnityEngine;

public class StartUpSoundController_Script : MonoBehaviour
{
	public AudioSource musicSource;
	public AudioSource buttonSource;
	public AudioClip menuBGMusic;
	public AudioClip buttonSound;

	//puts the menu music back on the music source and plays it
	void setMenuBGMusic()
	{
		musicSource.clip = menuBGMusic;
		musicSource.Play();
	}

	void playButtonSound()
	{
		buttonSource.clip = buttonSound;
		buttonSource.Play();
	}
}
