/*
 * Drives one on-screen GUITexture button whose action is chosen by the btn_type string set on each
 * instance. Touch and mouse events swap between the two textures in level_tex2d, and a mouse
 * release starts the buttonAction coroutine. The static flags is_Oneplayer, ispause and isZoom are
 * shared by every instance and keep their values across scene loads, so the pause and resume
 * buttons read and write the same ispause. Pausing works through Time.timeScale, so the restart,
 * retry, resume and mainmenu paths each set it back to 1.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Button_Click_Listener : MonoBehaviour {
	public string btn_type;
	public GUITexture level_guitexture;
	public GUITexture splash;
	/// <summary>
	/// Index 0 is the idle texture and index 1 the pressed or hovered one, so the array needs at
	/// least two entries.
	/// </summary>
	public Texture2D[] level_tex2d;
	public AudioClip click_BtnSound;
	[System.NonSerialized]
	public static bool is_Oneplayer=true;
	public whiteball whiteballforce;
	[System.NonSerialized]
	public static bool isMusicOn=true;
	[System.NonSerialized]
	public static bool ispause;
	[System.NonSerialized]
	public static bool isZoom;
	public GameObject onpause_guiwindow;
	public GameObject gameover_guiwindow;
	public virtual  void  Start (  ){
		ispause=false;
	}
	public virtual  void  Update (  ){if ( Input.touchCount  >  0 )
		{          
			for (int i=0; i< Input.touches.Length; i++)
			{
				// Only a touch that begins over this button plays the click and shows the pressed
				// texture, but any touch that ends anywhere resets the texture to idle.
				if( Input.touches[i].phase==TouchPhase.Began && level_guitexture.HitTest( Input.touches[i].position ))
				{
					audio.PlayOneShot(click_BtnSound);
					level_guitexture.texture=level_tex2d[1];
				}
				if( Input.touches[i].phase==TouchPhase.Ended ){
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
		StartCoroutine(buttonAction());
	}
	/// <summary>
	/// This is a coroutine so that practice and 2player can show the splash for one second before
	/// loading; every other branch finishes in the same call. A btn_type that matches no branch, or
	/// is credits or arcade, does nothing.
	/// </summary>
	public virtual  System.Collections.IEnumerator  buttonAction (  ){
		if(btn_type=="restart"){
			Application.LoadLevel("game");
			// The statements after LoadLevel still run in this call, so the windows are hidden and
			// time is restored here as well.
			onpause_guiwindow.SetActiveRecursively(false);
			gameover_guiwindow.SetActiveRecursively(false);
			Time.timeScale=1f;
			GameObject.Find("Ads_StartApp").SendMessage("showads");
		}
		else{
			if(btn_type=="practice"){
				is_Oneplayer =true;
				splash.active=true;
				yield return new WaitForSeconds(1f);
				Application.LoadLevel("game");
			}
			else{
				if(btn_type=="2player"){
					is_Oneplayer =false;
					splash.active=true;
					yield return new WaitForSeconds(1f);
					Application.LoadLevel("game");
				}else{
					if(btn_type=="more"){
						Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
					}else{
						if(btn_type=="credits"){
							yield break;
						}else{
							if(btn_type=="rating"){
								Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.poolgame");
							}else{
								if(btn_type=="arcade"){
									yield break;
								}else{
									if(btn_type=="retry"){
										Time.timeScale=1f;
										onpause_guiwindow.SetActiveRecursively(false);
										gameover_guiwindow.SetActiveRecursively(false);
										Application.LoadLevel("game");
										GameObject.Find("Ads_StartApp").SendMessage("showads");
									}
									else{
										if(btn_type=="pause"){
											// This is a toggle: pressing the pause button a second
											// time resumes the game exactly as the resume button
											// does.
											if(ispause){
												Time.timeScale=1f;
												onpause_guiwindow.SetActiveRecursively(false);
												ispause=false;
											}
											else{
												ispause=true;
												// A timeScale of 0 stops physics and scaled time
												// while paused. GameObject.Find returns null when no
												// active object has the given name, so the objects
												// named below must exist in the scene.
												Time.timeScale=0f;
												onpause_guiwindow.SetActiveRecursively(true);
												GameObject.Find("pause dialog/mainmenu").SendMessage("PlayAnimation");
												GameObject.Find("Ads_StartApp").SendMessage("showads");
											}
										}
										else{
											if(btn_type=="resume"){
												Time.timeScale=1f;
												onpause_guiwindow.SetActiveRecursively(false);
												ispause=false;
											}
											else{
												if(btn_type=="mainmenu"){
													splash.active=true;
													Time.timeScale=1f;
													Application.LoadLevel("MainMenu");
													onpause_guiwindow.SetActiveRecursively(false);
												}
												else{
													if(btn_type=="camtop"){
														// Both branches play the same slide animation and
														// start the same CamZoom coroutine; the only
														// difference is the new value of isZoom.
														if(isZoom){
															isZoom=false;
															animation.Play("camviewslide");
															StartCoroutine(whiteballforce.CamZoom());
														}
														else{
															isZoom=true;
															animation.Play("camviewslide");
															StartCoroutine(whiteballforce.CamZoom());
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// The pause button sends this to the pause dialog's main-menu button.
	/// </summary>
	public virtual  void  PlayAnimation (  ){
		animation.Play();
	}
	/// <summary>
	/// True only in Android and iOS players.
	/// </summary>
	public virtual  bool  IsMobile (  ){
		return Application.platform ==  RuntimePlatform.Android  ||  Application.platform ==  RuntimePlatform.IPhonePlayer;
	}
	public virtual  void  Main (  ){
	}
}
