/*
 * Pause-menu button: pressing swaps in the down sprite, and releasing restores normal time and
 * loads the main menu.
 */
using UnityEngine;

public class PauseToMenu : MonoBehaviour
{
	public Sprite DownClick;
	public Sprite UpClick;

	void OnMouseDown()
	{
		GetComponent<SpriteRenderer> ().sprite = DownClick;
	}

	void OnMouseUp()
	{
		GetComponent<SpriteRenderer> ().sprite = UpClick;
		// timeScale carries over between scenes, so a paused value of 0 would leave the menu
		// frozen.
		Time.timeScale = 1;
		Application.LoadLevel ("Main Menu");
	}
}
