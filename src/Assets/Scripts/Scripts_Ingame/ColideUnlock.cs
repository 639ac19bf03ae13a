/*
 * When the Player enters this trigger, it stores SavedLevel 1 in PlayerPrefs and loads the Main
 * Menu scene.
 */
using UnityEngine;

public class ColideUnlock : MonoBehaviour {

	public void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag == "Player")
		{
			PlayerPrefs.SetInt("SavedLevel", 1);
			Debug.Log ("SavedLevel = 1");
			Application.LoadLevel("Main Menu");
		}
	}
}
