/*
 * Plays the victory or defeat clip on the required AudioSource and stops any clip already playing
 * first, so the two never overlap. resetGame only stops playback.
 */
using UnityEngine;
[System.Serializable]
[RequireComponent(typeof (AudioSource))]
public class VictorySoundPlayer : MonoBehaviour {
	public AudioClip audioVictory;
	public AudioClip audioDefeat;
	/// <summary>
	/// AudioSource volume is limited to 0..1, so the default of 2 plays at full volume.
	/// </summary>
	public float volumeVictory = 2.0f;
	public float volumeDefeat = 2.0f;
	public virtual  void  playSoundOfVictory ( bool  isVictory  ){
		if(audio.isPlaying)
			audio.Stop();
		audio.clip =(isVictory)? audioVictory : audioDefeat;
		audio.volume =(isVictory)? volumeVictory : volumeDefeat;
		audio.Play();
	}
	public virtual  void  resetGame (  ){
		if(audio.isPlaying)
			audio.Stop();
	}
}
