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
		bool a = true;

		if (is4x4 == a) 
		{
			target.GetComponent<Animation> ().Play ("VehSelected");
			((CarSpawner)objectWithOtherScript.GetComponent (typeof(CarSpawner))).isVehOne = true;
		} else 
		{
			((CarSpawner)objectWithOtherScript.GetComponent (typeof(CarSpawner))).isVehOne = false;
		}

		if (isSport == a) 
		{
			target1.GetComponent<Animation> ().Play ("VehSelected");
			((CarSpawner)objectWithOtherScript.GetComponent (typeof(CarSpawner))).isVehTwo = true;
		} else 
		{
			((CarSpawner)objectWithOtherScript.GetComponent (typeof(CarSpawner))).isVehTwo = false;
		}

		if (isSuperSport == a) 
		{
			target2.GetComponent<Animation> ().Play ("VehSelected");
			((CarSpawner)objectWithOtherScript.GetComponent (typeof(CarSpawner))).isVehThree = true;
		} else 
		{
			((CarSpawner)objectWithOtherScript.GetComponent (typeof(CarSpawner))).isVehThree = false;
		}

		if (isBike == a) 
		{
			target3.GetComponent<Animation> ().Play ("VehSelected");
			((CarSpawner)objectWithOtherScript.GetComponent (typeof(CarSpawner))).isVehFour = true;
		} else 
		{
			((CarSpawner)objectWithOtherScript.GetComponent (typeof(CarSpawner))).isVehFour = false;
		}
	}
}
