/*
 * Exit-confirmation button: pressed sprite while held, then quits the application on release.
 */
using UnityEngine;

public class acceptexit : MonoBehaviour
{
	public Sprite DownClick;
	public Sprite UpClick;

	void OnMouseDown()
	{
		GetComponent<SpriteRenderer> ().sprite = DownClick;
	}

	void OnMouseUpAsButton()
	{
		GetComponent<SpriteRenderer> ().sprite = UpClick;
        // Application.Quit is ignored in the editor and ends the app in a built player.
        Application.Quit();
	}
}
