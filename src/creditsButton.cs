/*
 * A mouse press on this object's collider sends a Credits message to the assigned menucam object.
 */
using UnityEngine;
[System.Serializable]
public class creditsButton : MonoBehaviour {
	public GameObject menucam;
	public virtual  void  OnMouseDown (  ){
		menucam.SendMessage("Credits");
	}
	public virtual  void  Update (  ){
	}
}
