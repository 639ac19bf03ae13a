/*
 * Draws the locked or unlocked image for level 1 from the saved progress.
 */
using UnityEngine;

public class levelUnlCode : MonoBehaviour {

	public Texture2D level1Unlocked, level1Locked;

	public int levelReached;
	
	void OnGUI ()
	{
		if(levelReached == 1)
			GUI.Label(new Rect (-1.8f,2,level1Unlocked.width,level1Unlocked.height), level1Unlocked);
		else if (levelReached == 0)
			GUI.Label(new Rect (-1.8f,2,level1Locked.width,level1Locked.height), level1Locked);
		
	}
	
	void Start () {
		// GetInt returns 0 when the key was never saved, so the locked image shows. Values other
		// than 0 or 1 draw nothing.
		levelReached  = PlayerPrefs.GetInt ("SavedLevel");
	}
}
