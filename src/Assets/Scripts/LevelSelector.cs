/*
 * Starts a scene load when this object is clicked, picking the scene from the level flags set in
 * the Inspector. OnMouseUp checks the flags in order from one to twenty-one. For each true flag it
 * waits on LoadLevelWithProgress, which shows levelasync and polls the load once per frame. When
 * the load is done it enables the CarSpawner on objectWithOtherScript and hides LevelSel. Awake
 * makes this object persistent, so the coroutine survives the scene change.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelSelector : MonoBehaviour {

	/// <summary>
	/// This object is hidden after each finished load, so it must still exist once the new scene is
	/// active.
	/// </summary>
	public Transform LevelSel;
	
	/// <summary>
	/// Must carry a CarSpawner component, which each branch enables only after its load has
	/// finished.
	/// </summary>
	public Transform objectWithOtherScript;
	/// <summary>
	/// Each flag maps to the scene named "Level N". If more than one flag is true, the scenes load
	/// one after another and the last one loaded remains.
	/// </summary>
	public bool isLevelOne = false;
	public bool isLevelTwo = false;
	public bool isLevelThree = false;
	public bool isLevelFour = false;
	public bool isLevelFive = false;
	public bool isLevelSix = false;
	public bool isLevelSeven = false;
	public bool isLevelEight = false;
	public bool isLevelNine = false;
	public bool isLevelTen = false;
	public bool isLevelEleven = false;
	public bool isLevelTwelve = false;
	public bool isLevelThirteen = false;
	public bool isLevelFourteen = false;
	public bool isLevelFifteen = false;
	public bool isLevelSixteen = false;
	public bool isLevelSeventeen = false;
	public bool isLevelEighteen = false;
	public bool isLevelNineteen = false;
	public bool isLevelTwenty = false;
	public bool isLevelTwentyone = false;
	/// <summary>
	/// This class activates it when a load starts and never deactivates it.
	/// </summary>
	public Transform levelasync;
	
	void Awake()
		{
			// Without this, the load would destroy this component, and the code after each yield
			// in OnMouseUp would never run.
			DontDestroyOnLoad(transform.gameObject);
		}

	/// <summary>
	/// Waits one frame per pass until the named scene has finished loading. The name must match a
	/// scene added to the build.
	/// </summary>
	IEnumerator LoadLevelWithProgress(string levelToLoad) {
		levelasync.gameObject.SetActive (true);
		AsyncOperation async = Application.LoadLevelAsync(levelToLoad);
		while (!async.isDone)
		{
			// progress runs from 0 to 1 and is printed every frame as a rough trace of the load.
			print("%: " + async.progress);
			yield return null;
		}	
	}
	
	/// <summary>
	/// Unity runs this as a coroutine when the mouse button is released over the collider it was
	/// pressed on, so the object needs a collider.
	/// </summary>
	IEnumerator OnMouseUp() {
	// Example: with only isLevelThree set, the first two tests fail, the third loads "Level 3",
	// and the remaining eighteen tests fail, which ends the coroutine.
	if (isLevelOne == true) {
		print("Loading complete");
		// yield return on the nested coroutine suspends this method until the load completes, so
		// the next two lines act on the new scene.
		yield return StartCoroutine(LoadLevelWithProgress("Level 1"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			// Hiding the selector last keeps it visible for the whole load.
			LevelSel.gameObject.SetActive (false);
	}
	if (isLevelTwo == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 2"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
	}
	if (isLevelThree == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 3"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
	}
	if (isLevelFour == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 4"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
	}
	if (isLevelFive == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 5"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
	}
	if (isLevelSix == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 6"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
	}
	if (isLevelSeven == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 7"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
	}
	if (isLevelEight == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 8"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
	}
	if (isLevelNine == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 9"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
	}
	if (isLevelTen == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 10"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
	}
	if (isLevelEleven == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 11"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
	}
	if (isLevelTwelve == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 12"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
	}
	if (isLevelThirteen == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 13"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
	}
	if (isLevelFourteen == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 14"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive(false);
	}
	if (isLevelFifteen == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 15"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
	}
	if (isLevelSixteen == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 16"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
	}
	if (isLevelSeventeen == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 17"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
	}
	if (isLevelEighteen == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 18"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
	}
	if (isLevelNineteen == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 19"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
	}
	if (isLevelTwenty == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 20"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
	}
	// This is the last flag. Once this block finishes, the coroutine ends and the persistent
	// object stays in the loaded scene.
	if (isLevelTwentyone == true) {
		print("Loading complete");
		yield return StartCoroutine(LoadLevelWithProgress("Level 21"));
			objectWithOtherScript.GetComponent<CarSpawner>().enabled = true;
			LevelSel.gameObject.SetActive (false);
		}
	}
}
