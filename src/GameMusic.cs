/*
 * Starts and stops this object's AudioSource when it receives the GameMusicOn or GameMusicOff
 * message.
 */
using UnityEngine;
[System.Serializable]
public class GameMusic : MonoBehaviour {
	public virtual  void  GameMusicOn (  ){
		audio.Play();
	}
	public virtual  void  GameMusicOff (  ){
		audio.Stop();
	}
}
