/*
 * Button that shows a pressed sprite while held and loads the main menu scene when released over
 * it.
 */
using UnityEngine;

public class LevelSelectionFade : MonoBehaviour {

	public Sprite DownClick;
	public Sprite UpClick;
	
	public GameObject target;
	public GameObject target1;
	
	void OnMouseDown () {
		gameObject.GetComponent<SpriteRenderer>().sprite = DownClick;
	}
	
	void OnMouseUpAsButton () {
		gameObject.GetComponent<SpriteRenderer>().sprite = UpClick;
		Application.LoadLevel ("Main Menu");
	}
	
}
