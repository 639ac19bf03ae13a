/*
 * Persists across scene loads. LoadLevelWithProgress shows levelasync, loads the level
 * asynchronously and yields each frame until it is done, then enables the CarSpawner so that its
 * Start spawns the chosen vehicle.
 */
using UnityEngine;
using System.Collections;

public class CarEnabler : MonoBehaviour
{
	public Transform objectWithOtherScript;
	public Transform levelasync;

	public void Awake ()
	{
		DontDestroyOnLoad (transform.gameObject);
	}

	public IEnumerator LoadLevelWithProgress(string levelToLoad)
	{
		levelasync.gameObject.SetActive (true);
		AsyncOperation async = Application.LoadLevelAsync(levelToLoad);
		while (!async.isDone) 
		{
			yield return null;
		}
		objectWithOtherScript.GetComponent<CarSpawner> ().enabled = true;
	}
}
