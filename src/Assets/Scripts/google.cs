/*
 * Social-link button that swaps sprites on press and release and opens a fixed profile page in the
 * browser.
 */
using UnityEngine;

public class google : MonoBehaviour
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
		Application.OpenURL ("https://plus.google.com/000000000000000000000");
	}
}
