/*
 * Orbits the camera around target at a fixed distance. The fields x and y hold yaw and pitch in
 * degrees: input deltas are added to them, pitch is clamped to yMinLimit..yMaxLimit, and the
 * transform is placed on a sphere of radius distance, facing the target. Awake places the camera
 * once. On mobile, FixedUpdate moves it only while a touch drags over level_guitexture; on other
 * platforms BallPosition follows the mouse every physics step.
 */
using UnityEngine;
[System.Serializable]
[AddComponentMenu("Camera-Control/Mouse Orbit")]
public class MouseOrbit : MonoBehaviour {
	public  Transform target ;
	public float distance = 100.0f;
	public float xSpeed = 250.0f;
	public float ySpeed = 120.0f;
	public int yMinLimit = -20;
	public int yMaxLimit = 80;
	private float x;
	private float y;
	public GUITexture level_guitexture;
	public whiteball cueadust;
	public int ScreenHeight = Screen.height;
	public int ScreenWidthSixth = Screen.width / 6;
	public GUITexture splash;
	public virtual  void  Start (  ){
		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;
		GameObject.Find("GameMusic").SendMessage("GameMusicOn");
		// Make the rigid body not change rotation
		if (rigidbody) rigidbody.freezeRotation = true;
	}
	public virtual  void  Awake (  ){
		// Awake runs before Start, so this uses x and y at 0 plus any mouse delta, and Start then
		// reads the resulting angles back into x and y. Because there is no check here, target
		// must already be assigned.
		BallPosition();
	}
	public virtual  void  Update (  ){
		// The Android back key leaves for the menu, unpaused.
		if((Application.platform==RuntimePlatform.Android) && Input.GetKeyUp(KeyCode.Escape)){
			splash.active=true;
			Time.timeScale=1f;
			Application.LoadLevel("MainMenu");
		}
	}
	public virtual  void  FixedUpdate (  ){
		if (target) {if ( Input.touchCount  >  0 )
			{          
				for (int i=0; i< Input.touches.Length; i++)
				{
					if(Input.touches[i].phase==TouchPhase.Moved && level_guitexture.HitTest( Input.touches[i].position ))
					{
						// The 0.02 factor scales the axis delta. For example, a Mouse X delta of 1
						// with xSpeed 250 adds 5 degrees of yaw.
						x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
						y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;		
						Debug.Log("x :"+x+", y :"+y); 
						y = ClampAngle(y, yMinLimit, yMaxLimit);
						var rotation = Quaternion.Euler(y, x, 0);
						// Rotating (0,0,-distance) places the camera behind the target along its
						// view direction, so it always faces the target. With x=0, y=0 and
						// distance 100, it sits 100 units along -z from the target.
						var position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;
						transform.rotation = rotation;
						transform.position = position;
					}
				}
			}
			if(!IsMobile())
				BallPosition();}
	}
	/// <summary>
	/// Wraps by at most one turn before clamping. With limits -20..80, an angle of 370 becomes 10
	/// and is returned as 10, while 450 becomes 90 and clamps to 80.
	/// </summary>
	public static  float  ClampAngle ( float angle , float min , float max  ){
		if (angle < -360)
			angle += 360;
		if (angle >  360)
			angle -= 360;
		return Mathf.Clamp (angle, min, max);
	}
	public virtual  bool  IsMobile (  ){
		return Application.platform ==  RuntimePlatform.Android  ||  Application.platform ==  RuntimePlatform.IPhonePlayer;
	}
	public virtual  void  BallPosition (  ){
		x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
		y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
		y = ClampAngle(y, yMinLimit, yMaxLimit);
		var rotation = Quaternion.Euler(y, x, 0);
		var position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;
		transform.rotation = rotation;
		transform.position = position;
	}
	public virtual  void  Main (  ){
	}
}
