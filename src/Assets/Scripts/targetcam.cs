/*
 * After a 0.1 s delay, stores the Player-tagged object's transform, but only when isNoTarget is
 * true.
 */
using UnityEngine;
using System.Collections;

public class targetcam : MonoBehaviour {
	private Transform target;
	public bool isNoTarget;
	public Camera settings;

	IEnumerator Start () {
		yield return new WaitForSeconds(0.1f);
		if (isNoTarget == true)
		target = GameObject.FindWithTag("Player").transform;
	}
}
