/*
 * Crate debris: after one second it plays a disappear animation on its three pieces, then destroys
 * itself half a second later.
 */
using UnityEngine;
using System.Collections;

public class DestroyedCrateScript : MonoBehaviour {

	public Transform right;
	public Transform left;
	public Transform center;

	IEnumerator Start () {
		yield return new WaitForSeconds (1);
		right.transform.GetComponent<Animation> ().Play ("CrateDisappear");
		left.transform.GetComponent<Animation> ().Play ("CrateDisappear");
		center.transform.GetComponent<Animation> ().Play ("CrateDisappear");
		yield return new WaitForSeconds (0.5f);
		Destroy (gameObject);
	}

}
