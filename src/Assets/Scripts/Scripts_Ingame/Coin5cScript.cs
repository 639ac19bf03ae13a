/*
 * Coin pickup: when the player touches it, it adds 5 to the shared static score, plays its
 * animation and a sound, and destroys itself one second later.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof(AudioSource))]

public class Coin5cScript : MonoBehaviour {

	public AudioClip coinClip;

	IEnumerator OnTriggerEnter2D(Collider2D hit) {
		
		if (hit.gameObject.tag == "Player") {

			// Removing the trigger collider first means the player cannot collect the coin again
			// during the one-second wait.
			Destroy (GetComponent<Collider2D> ());

			ScoreSystem.myScore += 5; 

			GetComponent<Animation> ().Play ();

			GetComponent<AudioSource> ().PlayOneShot (coinClip);
			yield return new WaitForSeconds (1);
			
			Destroy (gameObject, 0);
		}
	}
}
