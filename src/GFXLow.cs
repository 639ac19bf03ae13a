/*
 * Shows its highlight sprite while hovered, and on click selects quality level 0, the lowest in
 * the project's quality list.
 */
using UnityEngine;

public class GFXLow : MonoBehaviour {
	
	public Sprite DownClick;
	public Sprite UpClick;
	
	void OnMouseEnter () {
		gameObject.GetComponent<SpriteRenderer>().sprite = DownClick;
	}
	void OnMouseExit () {
		gameObject.GetComponent<SpriteRenderer>().sprite = UpClick;
	}
	
	void OnMouseUpAsButton () {
		QualitySettings.SetQualityLevel (0);
	}
	
}
