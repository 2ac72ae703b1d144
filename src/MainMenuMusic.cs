/*
 * Starts and stops this object's AudioSource for the menu when it receives the MainMenuMusicOn or
 * MainMenuMusicOff message.
 */
using UnityEngine;
[System.Serializable]
public class MainMenuMusic : MonoBehaviour {
	public virtual  void  MainMenuMusicOn (  ){
		audio.Play();
	}
	public virtual  void  MainMenuMusicOff (  ){
		audio.Stop();
	}
}
