/*
 * Runs the main menu scene. Start plays the menu audio, schedules a one-shot sound after half a
 * second, and begins a full-screen fade that OnGUI draws. The value alpha moves by fadeDir *
 * fadeSpeed per second and is clamped to 0..1. fadeIn lowers alpha from 1 and, after three
 * seconds, pushes the white object's rigidbody along x.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class menu : MonoBehaviour {
	public GameObject white;
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public float drawDepth = -1000;
	private float alpha = 1.0f;
	private int fadeDir = -1;
	public AudioClip animationsound;
	public virtual  void  Start (  ){
		Debug.Log("MainMenu");
		StartCoroutine(AudioSound());
		audio.Play();
		alpha = 1;
		StartCoroutine(fadeIn());
	}
	public virtual  void  Update (  ){
		if((Application.platform==RuntimePlatform.Android) && Input.GetKeyUp(KeyCode.Escape))
			Application.Quit();
	}
	public virtual  void  OnGUI (  ){
		// With fadeSpeed 0.3, alpha falls from 1 to 0 in about 3.3 seconds. OnGUI can run several
		// times in one frame, and each call advances alpha.
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		Color color = GUI.color;
		color.a = alpha;
		GUI.color = color;
		GUI.depth=(int)drawDepth;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), fadeOutTexture);
	}
	public virtual  System.Collections.IEnumerator  fadeIn (  ){
		fadeDir=-1;
		yield return new WaitForSeconds(3);
		white.rigidbody.AddForce(new Vector3(1000,0,0));
	}
	public virtual  System.Collections.IEnumerator  fadeOut (  ){
		fadeDir=1;
		yield return new WaitForSeconds(1);
		// Destroys the whole object that carries this component, which removes the fade overlay.
		Destroy (gameObject);
	}
	public virtual  void  Credits (  ){
		animation.CrossFade("Menu_camera_creditsRun",0.2f);
	}
	public virtual  System.Collections.IEnumerator  AudioSound (  ){
		yield return new WaitForSeconds(0.5f);
		audio.PlayOneShot(animationsound);
	}
}
