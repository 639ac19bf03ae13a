/*
 * Social-link button that shows a pressed sprite while held and opens a fixed profile page on
 * release.
 */
using UnityEngine;

public class twitter : MonoBehaviour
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
		Application.OpenURL ("https://twitter.com/example_account");
	}
}
