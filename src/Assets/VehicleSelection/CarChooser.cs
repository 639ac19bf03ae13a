/*
 * A vehicle selection button. On release it copies its four type flags into the CarSpawner on
 * objectWithOtherScript, so the matching isVeh flag becomes true and every other one false. It
 * also plays the VehSelected animation on the target tied to each set flag. Because all four flags
 * are overwritten each time, the last button released decides which vehicle CarSpawner later
 * creates.
 */
using UnityEngine;

public class CarChooser : MonoBehaviour
{
	public Transform objectWithOtherScript;
	public GameObject target;
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public bool is4x4;
	public bool isSport;
	public bool isSuperSport;
	public bool isBike;

	void OnMouseUp()
	{
		if (is4x4 == true) 
		{
			target.GetComponent<Animation> ().Play ("VehSelected");
			objectWithOtherScript.GetComponent<CarSpawner> ().isVehOne = true;
		} else 
		{
			objectWithOtherScript.GetComponent<CarSpawner> ().isVehOne = false;
		}

		if (isSport == true) 
		{
			target1.GetComponent<Animation> ().Play ("VehSelected");
			objectWithOtherScript.GetComponent<CarSpawner> ().isVehTwo = true;
		} else 
		{
			objectWithOtherScript.GetComponent<CarSpawner> ().isVehTwo = false;
		}

		if (isSuperSport == true) 
		{
			target2.GetComponent<Animation> ().Play ("VehSelected");
			objectWithOtherScript.GetComponent<CarSpawner> ().isVehThree = true;
		} else 
		{
			objectWithOtherScript.GetComponent<CarSpawner> ().isVehThree = false;
		}

		if (isBike == true) 
		{
			target3.GetComponent<Animation> ().Play ("VehSelected");
			objectWithOtherScript.GetComponent<CarSpawner> ().isVehFour = true;
		} else 
		{
			objectWithOtherScript.GetComponent<CarSpawner> ().isVehFour = false;
		}
	}
}
