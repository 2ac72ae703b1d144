/*
 * Returns to the MainMenu scene when Escape is released or when any touch ends anywhere on the
 * screen.
 */
using UnityEngine;
[System.Serializable]
public class credits1 : MonoBehaviour {
	public GUITexture credit;
	public virtual  void  Start (  ){
	}
	public virtual  void  Update (  ){
		if(Input.GetKeyUp(KeyCode.Escape))
			Application.LoadLevel("MainMenu");
		for (var i= 0; i < Input.touchCount ; i++) {
			if (Input.GetTouch(i).phase == TouchPhase.Ended)
				Application.LoadLevel("MainMenu");
		}
	}
}
