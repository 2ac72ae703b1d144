/*
 * Runs a sound on/off toggle button. The choice is stored in PlayerPrefs under the key sound (1
 * for on, 0 for off) and applied by sending PlayMusic or StopMusic to the object named Music.
 * Start writes defaults on the first run and sets the button texture. Touches toggle the sound in
 * Update, while OnMouseUp toggles it only when IsMobile is false. The static is_Sound_On holds the
 * current state and keeps it across scenes.
 */
using UnityEngine;
[System.Serializable]
public class MenuSound1 : MonoBehaviour {
	public GUITexture menuSound;
	/// <summary>
	/// Index 0 is the normal texture and index 1 the highlighted one; Sound_tex_off uses the same
	/// order.
	/// </summary>
	public Texture2D[] Sound_tex_on;
	public Texture2D[] Sound_tex_off;
	[System.NonSerialized]
	public static bool is_Sound_On;
	public AudioClip click;
	[System.NonSerialized]
	public static bool is_touch_on_btn;
	public virtual  void  Start (  ){
		// GetInt returns 0 for a missing key, so this branch runs only when the marker key has
		// never been stored, and it switches sound on by default.
		if(PlayerPrefs.GetInt("is_first time game install ")==0){
			PlayerPrefs.SetInt("is_first time game install ", 1);
			PlayerPrefs.SetInt("sound", 1);
			is_Sound_On = true;
			PlayerPrefs.SetInt("currentCar",1);
		}
		if(PlayerPrefs.GetInt("sound")==1)
		{
			is_Sound_On = true;
			GameObject.Find("Music").SendMessage("PlayMusic");
		}
		else
		{
			is_Sound_On = false;
			GameObject.Find("Music").SendMessage("StopMusic");
		}
		
		if(is_Sound_On)
		{
			Debug.Log( "sound on " );
			menuSound.texture=Sound_tex_on[0];
		}else{
			Debug.Log( "sound on " );
			menuSound.texture=Sound_tex_off[0];
		}
	}
	public virtual  void  Update (  ){if ( Input.touchCount  >  0 )
		{          
			for (int i=0; i< Input.touches.Length; i++)
			{
				// Each touch that begins on the button flips the state, updates the texture and
				// the stored value, and sends the matching message. Two such touches in one frame
				// therefore flip it twice.
				if( Input.touches[i].phase==TouchPhase.Began && menuSound.HitTest( Input.touches[i].position ))
				{
					if(is_Sound_On)
					{
						is_Sound_On = false; 
						GameObject.Find("Music").SendMessage("StopMusic");
						if(is_Sound_On)
						{
							Debug.Log( "sound on selector" );
							menuSound.texture=Sound_tex_on[1];
						}else{
							Debug.Log( "sound off selector" );
							menuSound.texture=Sound_tex_off[1];
						}
						audio.PlayOneShot(click);
						PlayerPrefs.SetInt("sound",0);
					}
					else
					{
						is_Sound_On = true;
						if(is_Sound_On)
							menuSound.texture=Sound_tex_on[0];
						else
							menuSound.texture=Sound_tex_off[0];
						PlayerPrefs.SetInt("sound", 1);
						GameObject.Find("Music").SendMessage("PlayMusic");
					} 
				}
			}
		}
	}
	/// <summary>
	/// Hovering shows the highlighted texture for the current state and plays the click sound.
	/// </summary>
	public virtual  void  OnMouseEnter (  ){
		if(is_Sound_On)
			{
				Debug.Log( "sound on selector" );
				menuSound.texture=Sound_tex_on[1];
			}else{
				Debug.Log( "sound off selector" );
				menuSound.texture=Sound_tex_off[1];
			}
		audio.PlayOneShot(click);
	}
	public virtual  void  OnMouseExit (  ){
		if(is_Sound_On)
			{
				Debug.Log( "sound on selector" );
				menuSound.texture=Sound_tex_on[0];
			}else{
				Debug.Log( "sound off selector" );
				menuSound.texture=Sound_tex_off[0];
			}
	}
	/// <summary>
	/// On Android and iOS this does nothing, so that platform toggles only through the touch loop
	/// in Update.
	/// </summary>
	public virtual  void  OnMouseUp (  ){
		if(!IsMobile())
			if(is_Sound_On)
			{
				is_Sound_On = false; 
				GameObject.Find("Music").SendMessage("StopMusic");
				menuSound.texture=Sound_tex_off[1];
				audio.PlayOneShot(click);
				PlayerPrefs.SetInt("sound",0);
			}
			else
			{
				is_Sound_On=true;
				menuSound.texture=Sound_tex_on[1];
				PlayerPrefs.SetInt("sound", 1);
				GameObject.Find("Music").SendMessage("PlayMusic");
			}
	}
	public virtual  bool  IsMobile (  ){
		return Application.platform ==  RuntimePlatform.Android  ||  Application.platform ==  RuntimePlatform.IPhonePlayer;
	}
	public virtual  void  Main (  ){
	}
}
