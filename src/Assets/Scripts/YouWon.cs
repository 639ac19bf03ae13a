/*
 * Shows the win menu when the Player-tagged object enters this trigger: it destroys the HUD
 * objects, mutes the player's audio, shows StarMenu and freezes time. Every frame, Update turns
 * ScoreSystem.myScore into one to three active stars and matching flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class YouWon : MonoBehaviour {

	public GameObject pauseBt, resetBt, gasBt, brakeBt, shootBt, scoresys;

	public GameObject target;
	public GameObject StarMenu;

	public GameObject Star1, Star2, Star3;

	public bool is1star = false;
	public bool is2star = false;
	public bool is3star = false;

	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForSeconds(0.1f);
		target = GameObject.FindWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
		// The thresholds are strict: above 90 gives three stars, above 60 two, and above 30 one.
		// For example, 75 gives two stars, and 30 or below leaves the stars as they were.
		if (ScoreSystem.myScore > 90) 
		{
			Debug.Log ("3 Stars");
			is3star = true;
			is2star = false;
			is1star = false;

			Star1.SetActive (true);
			Star2.SetActive (true);
			Star3.SetActive (true);
		} else if (ScoreSystem.myScore > 60) 
		{
			Debug.Log ("2 Stars");
			is3star = false;
			is2star = true;
			is1star = false;
			
			Star1.SetActive (true);
			Star2.SetActive (true);
			Star3.SetActive (false);
		} else if (ScoreSystem.myScore > 30) 
		{
			Debug.Log ("1 Stars");
			is3star = false;
			is2star = false;
			is1star = true;

			Star1.SetActive(true);
			Star2.SetActive(false);
			Star3.SetActive(false);
		}
	}

	// Detects an Enter-Trigger
	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Player") {
			Destroy(pauseBt);
			Destroy(resetBt);
			Destroy(gasBt);
			Destroy(brakeBt);
			Destroy(shootBt);
			Destroy(scoresys);

			target.GetComponent<AudioSource>().enabled = false;

			StarMenu.SetActive(true);
			// Update still runs at timeScale 0, so the stars keep tracking the score while the
			// menu shows.
			Time.timeScale = 0f;
			Debug.Log("Finished!!!");
    	}
	}
}
