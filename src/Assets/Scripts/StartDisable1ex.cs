/*
 * Button that shows a pressed sprite and, when released over itself, loads the vehicle and level
 * selector scene.
 */
using UnityEngine;

public class StartDisable1ex : MonoBehaviour
{
	public Sprite DownClick;
	public Sprite UpClick;

	void OnMouseDown()
	{
		GetComponent<SpriteRenderer>().sprite = DownClick;
	}

	void OnMouseUpAsButton()
	{
		GetComponent<SpriteRenderer>().sprite = UpClick;
		Application.LoadLevel ("VehicleLevelSelector");
	}
}
