/*
 * Fire button. After a short delay it looks up the Shell and Bullet objects and the muzzle-flash
 * renderer by tag. A release over it calls FireRocket on both objects and shows the flash.
 */
using System.Collections;
using UnityEngine;

public class VehicleShootButton : MonoBehaviour
{
	public Sprite DownClick;
	public Sprite UpClick;
	public GameObject testObject;
	public GameObject testObject1;
	public Renderer flash;

	IEnumerator Start ()
	{
		// FindWithTag sees only active objects, and the results stay unset during this 0.1-second
		// wait.
		yield return new WaitForSeconds(.1f);
		testObject = GameObject.FindWithTag ("Shell");
		testObject1 = GameObject.FindWithTag ("Bullet");
		flash = GameObject.FindWithTag ("Muzzle").GetComponent<Renderer>();
	}

	void OnMouseDown()
	{
		GetComponent<SpriteRenderer> ().sprite = DownClick;
	}

	void OnMouseUpAsButton()
	{
		testObject.GetComponent<BulletScript>().FireRocket();
		testObject1.GetComponent<BulletScript>().FireRocket();
		GetComponent<SpriteRenderer>().sprite = UpClick;
		// Nothing here hides the flash again once it is enabled.
		flash.GetComponent<Renderer> ().enabled = true;
	}
}
