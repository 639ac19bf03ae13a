/*
 * Button that shows a pressed sprite, then on release resets time and loads the vehicle selection
 * scene.
 */
using UnityEngine;

public class BackToVehicleSel : MonoBehaviour {
	
	public Sprite DownClick;
	public Sprite UpClick;
	
	void OnMouseDown () {
		gameObject.GetComponent<SpriteRenderer>().sprite = DownClick;
	}
	
	void OnMouseUp () {
		gameObject.GetComponent<SpriteRenderer>().sprite = UpClick;
		// Time.timeScale persists across scene loads, so it is set back to normal speed here.
		Time.timeScale = 1;
		Application.LoadLevel ("VehicleLevelSelector");
	}
	
}
