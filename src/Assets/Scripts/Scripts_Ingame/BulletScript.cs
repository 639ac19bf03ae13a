/*
 * Fires a rocket when Fire1 is pressed and shows the muzzle flash only on the frame the button
 * goes down.
 */
using UnityEngine;

public class BulletScript : MonoBehaviour {

	public Rigidbody2D rocket;
	public Renderer flash;
	public float speed = 10f;

	// Use this for initialization
	void Start () {
		flash.GetComponent<Renderer> ().enabled = false;
	}

	public void FireRocket()
	{
		Rigidbody2D bullet = (Rigidbody2D)Instantiate (rocket, transform.position, transform.rotation);
		// The clone flies along this object's local x axis at speed units per second.
		bullet.velocity = transform.right * speed;
	}

	void Update () {
	
		if (Input.GetButtonDown ("Fire1")) {
			FireRocket ();
			flash.GetComponent<Renderer> ().enabled = true;
		}
		else 
			flash.GetComponent<Renderer> ().enabled = false;

	}
}
