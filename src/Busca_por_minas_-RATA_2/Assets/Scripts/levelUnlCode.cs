using UnityEngine;

public class levelUnlCode : MonoBehaviour {

	public Texture2D level1Unlocked, level1Locked;

	public int levelReached;
	
	void OnGUI ()
	{
		if(levelReached == 1)
			GUI.Label(new Rect (-1.8f,2,0,0), level1Unlocked);
		else if (levelReached == 0)
			GUI.Label(new Rect (-1.8f,2,0,0), level1Locked);
		
	}
	
	void Main () {
		levelReached  = PlayerPrefs.GetInt ("SavedLevel");
	}
}
