/*
 * Button that shows a pressed sprite while held, and on release destroys the assigned spawner and
 * enabler objects, then loads the main menu scene.
 */
using UnityEngine;

public class BackToMainMenu : MonoBehaviour {

	public Transform spawner;
	public Transform enabler;

	public Sprite DownClick;
	public Sprite UpClick;
	
	void OnMouseDown () {
		gameObject.GetComponent<SpriteRenderer>().sprite = DownClick;
	}
	
	void OnMouseUpAsButton () {
		gameObject.GetComponent<SpriteRenderer>().sprite = UpClick;

		Destroy (spawner.gameObject);
		Destroy (enabler.gameObject);

		Application.LoadLevel ("Main Menu");
	}

}
