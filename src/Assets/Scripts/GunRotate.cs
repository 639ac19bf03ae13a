/*
 * Aims this object's x axis at the mouse cursor every frame.
 */
using UnityEngine;

public class GunRotate : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		Vector3 difference = Camera.main.ScreenToWorldPoint (Input.mousePosition) - transform.position;
		// Atan2 returns radians, so they are converted to degrees; for example, a cursor offset of
		// (-1, 1) gives 135 degrees.
		transform.rotation = Quaternion.Euler (new Vector3 (0, 0, Mathf.Atan2 (difference.y, difference.x)*180/Mathf.PI));
	}
}
