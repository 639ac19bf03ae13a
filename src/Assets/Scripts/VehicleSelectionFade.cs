/*
 * Switches from vehicle selection to level selection. It plays a fade-out clip on target and a
 * fade-in clip on target1, each of which needs those clips in its Animation component.
 */
using UnityEngine;

public class VehicleSelectionFade : MonoBehaviour
{
	public Sprite DownClick;
	public Sprite UpClick;
	public GameObject target;
	public GameObject target1;

	void OnMouseDown()
	{
		GetComponent<SpriteRenderer>().sprite = DownClick;
	}

	void OnMouseUpAsButton()
	{
		GetComponent<SpriteRenderer>().sprite = UpClick;
		target.GetComponent<Animation> ().Play ("VehicleSelFadeOut");
		target1.GetComponent<Animation> ().Play ("LevelSelFadeIn");
	}
}
