/*
 * Holds references to cameras, the cue and whiteball components, but its Start, OnMouseDown and
 * Update are empty, so it has no behaviour.
 */
using UnityEngine;
[System.Serializable]
public class StartButton : MonoBehaviour {
	public GameObject cam;
	public GameObject menucam;
	public whiteball WhiteBall;
	public GameObject cue;
	public whiteball cueadust1;
	public virtual  void  Start (  ){
	}
	public virtual  void  OnMouseDown (  ){
	}
	public virtual  void  Update (  ){
	}
}
