using UnityEngine;
using System.Collections;
[System.Serializable]
public class whiteball : MonoBehaviour {
	public GameObject cam;
	public float power;
	public float powerStep = 100.0f;
	public float maxPower = 1000.0f;
	private Vector3 spot;
	public virtual  void  Awake (  ){
		spot = transform.position;
	}
	/// <summary>
	/// menubtns calls this each frame while the shoot button is touched.
	/// </summary>
	public virtual  void  Force (  ){
		power = Mathf.Clamp(power + powerStep, 0, maxPower);
	}
	/// <summary>
	/// Pushes the ball along the camera's facing, flattened to the table, with the charged power.
	/// </summary>
	public virtual  void  FixedUpdateShoot (  ){
		rigidbody.AddForce(Quaternion.Euler(0, cam.transform.eulerAngles.y, 0) * Vector3.forward * power);
		power = 0;
	}
	public virtual  IEnumerator  Restart (  ){
		transform.position = spot;
		rigidbody.velocity = Vector3.zero;
		power = 0;
		yield break;
	}
	/// <summary>
	/// Zoomed, the orbit stops and the camera looks straight down on the ball; else the orbit places it again.
	/// </summary>
	public virtual  IEnumerator  CamZoom (  ){
		MouseOrbit orbit = cam.GetComponent<MouseOrbit>();
		orbit.enabled = !Button_Click_Listener.isZoom;
		if(Button_Click_Listener.isZoom){
			cam.transform.position = transform.position + new Vector3(0, orbit.distance, 0);
			cam.transform.rotation = Quaternion.Euler(90, cam.transform.eulerAngles.y, 0);
		}
		else
			orbit.BallPosition();
		yield break;
	}
}
