/*
 * Draws a scrollable list of other games, each row with an icon, heading, detail text and a
 * Download button that opens its link, plus a Back button to the main menu. Update adds each
 * moving touch's vertical delta to scrollViewVector, which OnGUI passes to GUI.BeginScrollView as
 * the scroll offset. textHeading, textDetail and marketLink are read with the same index as
 * IconGame, so each needs at least as many entries.
 */
using UnityEngine;

[System.Serializable]
public class MoreGames : MonoBehaviour {
	
	private Vector2 scrollViewVector = Vector2.zero;
	public Texture2D[] IconGame;
	public float icon_size= 100; 
	public Texture2D title;	

	public Font fontHeading;
	public Font fontdetail;
	public Color fontcolorHeading;
	public Color fontcolorDetail;

	public string[] textHeading;
	public string[] textDetail;
	public string[] marketLink;

	public float scrollPos = 0.5f;
	public Rect scrollBounds;	

	//####################################################################
	public virtual void Update () {
		Touch[] Touches = Input.touches;
		int i = 0;
		while(i < Touches.Length) {
			if (Touches[i].phase == TouchPhase.Moved) {
				scrollViewVector.y += Touches[i].deltaPosition.y;
			}
			i++;
		}
	}	

	//####################################################################
	public virtual void OnGUI () {
		scrollBounds = new Rect(0, 0, (Screen.width*1.2f), (Screen.height*1.6f));

		// Content height is icon_size*1.25 per row for IconGame.Length plus half a row, plus a top
		// margin of 10% of screen width; e.g. icon_size 100, 4 icons, width 800 gives 125*4.5+80 =
		// 642.
		scrollViewVector = GUI.BeginScrollView(new Rect(0, 0, Screen.width, Screen.height), scrollViewVector, new Rect(0, 0, 100, (icon_size + icon_size/4)*(IconGame.Length+0.5f)+Screen.width*0.1f));

		GUILayout.BeginVertical();
		if (GUI.Button(new Rect(2, 2, (Screen.width*0.14f), (Screen.height*0.06f)), "Back")) {
			Application.LoadLevel("MainMenu");
		}
		GUI.DrawTexture(new Rect(Screen.width/6.5f, Screen.height/50, Screen.width*0.65f, Screen.width*0.08f), title, ScaleMode.ScaleToFit, true, 0);
		Debug.Log("IconGame.length  " + IconGame.Length);
		for(var i = 0 ; i < IconGame.Length ; i++) {
		// Rows start below the same 10%-of-width margin, leaving room for the title.
		GUI.BeginGroup(new Rect(0, i*(icon_size + icon_size/4)+Screen.width*0.1f, Screen.width, icon_size + icon_size/4));

		GUI.skin.label.font = fontHeading;
		GUI.contentColor = fontcolorHeading;
		// Font, colour and size are set on the shared label skin before each label, so heading and
		// detail styles switch within every row.
		GUI.skin.label.fontSize = (int)(icon_size/4);
		GUI.Label(new Rect(icon_size+icon_size/4, icon_size/8, Screen.width- icon_size- (icon_size/2), icon_size/2), textHeading[i]);
		
		GUI.skin.label.font = fontdetail;
		GUI.contentColor = fontcolorDetail;
		GUI.skin.label.fontSize = (int)(icon_size/6.5f);
		GUI.Label(new Rect(icon_size+icon_size/3, icon_size/2.5f, Screen.width- (Screen.width/2.4f), icon_size- (icon_size/3)), textDetail[i]);

		if(GUI.Button(new Rect(Screen.width*0.8f, icon_size/1.9f, (Screen.width/7), icon_size - (icon_size/1.75f)), "Download")){
			Application.OpenURL(marketLink[i]);
		}
		GUI.DrawTexture(new Rect(icon_size/8, icon_size/8, icon_size, icon_size), IconGame[i], ScaleMode.ScaleToFit, true, 0);
		GUI.EndGroup();
		}
		GUILayout.EndVertical();
		GUI.EndScrollView();
		// Escape is checked only on Android, where it leads to MainMenu like the Back button.
		if(Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyUp(KeyCode.Escape)) {
				Application.LoadLevel("MainMenu");
			}
		}
	}
	//####################################################################
	public virtual void Main () {
	}
}
