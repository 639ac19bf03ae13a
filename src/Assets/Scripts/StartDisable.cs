/*
 * Deactivates target1 a tenth of a second after start.
 */
using UnityEngine;
using System.Collections;

public class StartDisable : MonoBehaviour
{
	public GameObject target1;

	IEnumerator Start ()
	{
		// Until then the object stays active, so GameObject.Find can still reach it in other
		// scripts' Start.
		yield return new WaitForSeconds (0.1f);
		target1.SetActive (false);
	}
}
