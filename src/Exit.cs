/*
 * Button that shows a pressed sprite and quits the application on release.
 */
using UnityEngine;

public class Exit : MonoBehaviour {

	public Sprite DownClick;
	public Sprite UpClick;
	
	void OnMouseDown () {
		gameObject.GetComponent<SpriteRenderer>().sprite = DownClick;
	}
	
	/// <summary>
	/// OnMouseUp fires even if the mouse is released off the button.
	/// </summary>
	void OnMouseUp () {
		gameObject.GetComponent<SpriteRenderer>().sprite = UpClick;
		Application.Quit();
	}
	
}
