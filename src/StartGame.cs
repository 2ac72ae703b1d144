/*
 * When the scene starts, finds the object named white, enables the MouseOrbit on cam and starts
 * the whiteball Restart coroutine. The lookup overwrites whatever was assigned to WhiteBall in the
 * inspector.
 */
using UnityEngine;
[System.Serializable]
public class StartGame : MonoBehaviour {
	public GameObject cam;
	public GameObject menucam;
	public whiteball WhiteBall;
	public GameObject cue;
	public whiteball cueadust1;
	public virtual  void  Start (  ){
		WhiteBall = GameObject.Find("white").GetComponent<whiteball>();
		cam.GetComponent<MouseOrbit>().enabled = true;
		StartCoroutine(WhiteBall.Restart());
	}
	public virtual  void  Update (  ){
	}
}
