/*
 * A component whose Start and Update are empty, so it has no effect at runtime.
 */
using UnityEngine;
[System.Serializable]
public class IdleBehaviour : MonoBehaviour {
	public virtual  void  Start (  ){
	}
	public virtual  void  Update (  ){
	}
}
