/*
 * Mutes or unmutes all audio by setting the global listener volume to 0 or 1 in response to the
 * StopMusic and PlayMusic messages.
 */
using UnityEngine;
[System.Serializable]
public class Music : MonoBehaviour {
	public virtual  void  StopMusic (  ){
		AudioListener.volume = 0f;
	}
	public virtual  void  PlayMusic (  ){
		AudioListener.volume = 1f;
	}
}
