/*
 * Drives the Player-tagged vehicle from a mobile touch sprite and from device tilt. Start waits
 * 0.1 s, finds the vehicle, then loops CoUpdate, which copies tuning and contact state from its
 * CarController and applies tilt torque while the vehicle is airborne. Touching or dragging the
 * sprite pushes the vehicle forward (isGas) or backward (isBrake) when it is grounded and upright.
 * It also eases the camera size toward zoom or normal and makes the sprite opaque; leaving the
 * sprite halves its alpha.
 */
using System.Collections;
using UnityEngine;

public class VehicleMobileController : MonoBehaviour
{
	public Vector2 dir = Vector2.zero;
	public GameObject testObject;
	public Vector2 force;
	public int power;
	public int reverse;
	public float Rotation;
	public int zoom;
	public int normal = 10;
	public float smooth;
	public bool on_roof;
	public bool isgrounded;
	public bool isGas;
	public bool isBrake;

	IEnumerator Start ()
	{
		yield return new WaitForSeconds(0.1f);
		this.testObject = GameObject.FindWithTag("Player");
		StartCoroutine("CoStart");
	}

	IEnumerator CoStart ()
	{
		// Restarts CoUpdate for as long as the component runs.
		while (true)
			yield return StartCoroutine(this.CoUpdate());
	}

	IEnumerator CoUpdate ()
	{
		this.force = this.testObject.GetComponent<CarController>().force;
		this.power = this.testObject.GetComponent<CarController>().power;
		this.reverse = this.testObject.GetComponent<CarController>().reverse;
		this.Rotation = this.testObject.GetComponent<CarController>().Rotation;
		this.isgrounded = this.testObject.GetComponent<CarController>().isgrounded;
		this.on_roof = this.testObject.GetComponent<CarController>().on_roof;
		this.zoom = this.testObject.GetComponent<CarController>().zoom;
		this.normal = this.testObject.GetComponent<CarController>().normal;
		this.smooth = this.testObject.GetComponent<CarController>().smooth;
		this.dir.x = Input.acceleration.x;
		// A tilt below 0.2 adds +Rotation and a tilt above -0.2 adds -Rotation, so the two cancel
		// inside ±0.2; for example, a dir.x of 0.5 applies only -Rotation.
		if (!this.isgrounded && !(this.dir.x >= 0.2f))
		{
			this.testObject.GetComponent<Rigidbody2D>().AddTorque(this.Rotation);
		}
		if (!this.isgrounded && !(this.dir.x <= -0.2f))
		{
			this.testObject.GetComponent<Rigidbody2D>().AddTorque(-this.Rotation);
		}
		yield break;
	}

	void OnMouseEnter ()
	{
		// Entering the sprite runs one drive step at once, without waiting for a drag.
		this.OnMouseDrag();
	}

	void OnMouseDrag ()
	{
        if (isGas == true)
        {
            if (isgrounded && !on_roof)
            {
                testObject.GetComponent<Rigidbody2D>().AddForce(force * power);
                // Each call closes a deltaTime*smooth fraction of the gap; for example, size 10,
                // zoom 6 and a factor of 0.1 give 9.6.
                Camera.main.orthographicSize = Mathf.Lerp(Camera.main.orthographicSize, zoom, Time.deltaTime * smooth);
            }
            else
            {
                Camera.main.orthographicSize = Mathf.Lerp(Camera.main.orthographicSize, normal, Time.deltaTime * smooth);
            }
        }
        if(isBrake == true)
        {
            if (isgrounded && !on_roof)
            {
                testObject.GetComponent<Rigidbody2D>().AddForce(force * -reverse);
                Camera.main.orthographicSize = Mathf.Lerp(Camera.main.orthographicSize, zoom, Time.deltaTime * smooth);
            }
            else
            {
                Camera.main.orthographicSize = Mathf.Lerp(Camera.main.orthographicSize, normal, Time.deltaTime * smooth);
            }
        }



		SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer>();
		Color color = spriteRenderer.color;
		color.a = 1f;
		spriteRenderer.color = color;
	}

	void OnMouseExit ()
	{
		SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer>();
		Color color = spriteRenderer.color;
		color.a = 0.5f;
		spriteRenderer.color = color;
	}
}
