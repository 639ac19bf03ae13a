/*
 * Persists across scene loads. In Start it instantiates each vehicle prefab whose flag is set, at
 * theSpawn's position and with this object's rotation, so more than one set flag spawns more than
 * one vehicle. Start runs once, when the component is first enabled, which CarEnabler does after
 * the level loads.
 */
using UnityEngine;

public class CarSpawner : MonoBehaviour
{
	public GameObject VehOne;
	public GameObject VehTwo;
	public GameObject VehThree;
	public GameObject VehFour;
	public Transform theSpawn;
	public bool isVehOne;
	public bool isVehTwo;
	public bool isVehThree;
	public bool isVehFour;

	public void Awake ()
	{
		DontDestroyOnLoad (transform.gameObject);
	}

	void Start ()
	{
		if (isVehOne == true) 
		{
			LoadVeh1();
		}
		if (isVehTwo == true) 
		{
			LoadVeh2();
		}
		if (isVehThree == true) 
		{
			LoadVeh3();
		}
		if (isVehFour == true) 
		{
			LoadVeh4();
		}
	}

	public void LoadVeh1()
	{
		Instantiate (VehOne, theSpawn.transform.position, transform.rotation);
	}

	public void LoadVeh2()
	{
		Instantiate (VehTwo, theSpawn.transform.position, transform.rotation);
	}

	public void LoadVeh3()
	{
		Instantiate (VehThree, theSpawn.transform.position, transform.rotation);
	}

	public void LoadVeh4()
	{
		Instantiate (VehFour, theSpawn.transform.position, transform.rotation);
	}
}
