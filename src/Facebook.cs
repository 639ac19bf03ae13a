/*
 * Button that shows a pressed sprite and opens a fixed web page in the browser when clicked and
 * released over it.
 */
using UnityEngine;

public class Facebook : MonoBehaviour {
			
	public Sprite DownClick;
	public Sprite UpClick;
	
	void OnMouseDown () {
		gameObject.GetComponent<SpriteRenderer>().sprite = DownClick;
	}
	
	void OnMouseUpAsButton () {
		gameObject.GetComponent<SpriteRenderer>().sprite = UpClick;
		Application.OpenURL ("https://www.facebook.com/ExampleGamePage");
	}
	
}
