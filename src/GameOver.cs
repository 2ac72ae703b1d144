/*
 * Shows or hides the assigned game-over window and all its children through GameOverShow and
 * GameOverHide; Start and Update do nothing.
 */
using UnityEngine;
[System.Serializable]
public class GameOver : MonoBehaviour {
	public GameObject gameover_guiwindow;
	public virtual  void  Start (  ){
	}
	public virtual  void  Update (  ){
	}
	public virtual  void  GameOverShow (  ){
		gameover_guiwindow.SetActiveRecursively(true);
	}
	public virtual  void  GameOverHide (  ){
		gameover_guiwindow.SetActiveRecursively(false);
	}
}
