/*
 * Menu sprite that turns green while hovered, goes back to white when the mouse leaves, and sets
 * the global audio volume to full when clicked.
 */
using UnityEngine;

public class AudioListenerOn : MonoBehaviour {
	
	void OnMouseEnter () {
		// Color is a struct copy, so each channel change has to be written back to the renderer
		// before it takes effect.
		Color color = GetComponent<SpriteRenderer> ().color;
		color.r = 0;
		GetComponent<SpriteRenderer> ().color = color;
		color = GetComponent<SpriteRenderer> ().color;
		color.g = 1F;
		GetComponent<SpriteRenderer> ().color = color;
		color = GetComponent<SpriteRenderer> ().color;
		color.b = 0;
		GetComponent<SpriteRenderer> ().color = color;
	}
	
	void OnMouseExit () {
		Color color = GetComponent<SpriteRenderer> ().color;
		color.r = 1F;
		GetComponent<SpriteRenderer> ().color = color;
		color = GetComponent<SpriteRenderer> ().color;
		color.g = 1F;
		GetComponent<SpriteRenderer> ().color = color;
		color = GetComponent<SpriteRenderer> ().color;
		color.b = 1F;
		GetComponent<SpriteRenderer> ().color = color;
	}
	
	void OnMouseUpAsButton () {
		// AudioListener.volume is static, so this sets the volume for all audio in the game, not
		// just this object.
		AudioListener.volume = 1F;
	}
}
