/*
 * Lets the player charge and fire the cue ball from an on-screen GUITexture button by calling
 * Force and FixedUpdateShoot on whiteballforce. The static shootActive is shared by all instances
 * and gates each of those calls. With a mouse, a release runs buttonAction instead: for force it
 * only logs, and for shoot it calls Force without firing.
 */
using UnityEngine;
[System.Serializable]
public class menubtns : MonoBehaviour {
	public string btn_type;
	public GUITexture level_guitexture;
	public Texture2D[] level_tex2d;
	public AudioClip click_BtnSound;
	public whiteball whiteballforce;
	[System.NonSerialized]
	public static bool shootActive=true;
	public virtual  void  Start (  ){
	}
	public virtual  void  Update (  ){if ( Input.touchCount  >  0 )
		{          
			for (int i=0; i< Input.touches.Length; i++)
			{
				// A touch over the button in any phase calls Force every frame while shootActive
				// holds; a release over it shoots.
				if (level_guitexture.HitTest( Input.touches[i].position ))
				{
					level_guitexture.texture=level_tex2d[1];
					if(shootActive)
						whiteballforce.Force();
				}
				if( Input.touches[i].phase==TouchPhase.Ended ){
					if (level_guitexture.HitTest( Input.touches[i].position )&&shootActive){  whiteballforce.FixedUpdateShoot();}
					// Any touch that ends, whether over the button or not, resets it to the idle
					// texture.
					level_guitexture.texture=level_tex2d[0];   
				}
			}
		}
	}
	public virtual  void  OnMouseEnter (  ){
		level_guitexture.texture=level_tex2d[1];
	}
	public virtual  void  OnMouseExit (  ){
		level_guitexture.texture=level_tex2d[0];
	}
	public virtual  void  OnMouseUp (  ){
		buttonAction();
	}
	public virtual  void  buttonAction (  ){
		if(btn_type=="force") Debug.Log("force");
		else
			if(btn_type=="shoot")
				if(shootActive)
					whiteballforce.Force();
	}
}
