/*
 * Drives a 2D car. Each frame, a downward ray decides whether the car counts as grounded, and the
 * car's facing decides whether it is upside down. While grounded and upright, W and S push it
 * along its own x axis and zoom the camera. While airborne, A and D spin it. When upside down, R
 * puts it back upright. FixedUpdate caps its speed.
 */
using UnityEngine;

public class CarController : MonoBehaviour {

	public int zoom = 10;
	public int normal = 15;
	public float smooth = 5;

	public float distToGround = 1;
	public float maxSpeed = 200;
	public float Rotation = 750;
	
	public Transform car;
	public Transform fwheel;
	public Transform bwheel;

	public int power;
	public int reverse;

	public bool on_roof;
	public bool isgrounded;

	public Transform raycast;
	public bool isRaycastDebug;

	private Vector2 max;
	private float distance;
	public Vector2 force; 
	private Vector3 trigfunction;

	void Start()
	{
		max.Set (8, 8);
	}

	void Update () {
		
		if (isRaycastDebug == true)
			Debug.DrawRay (raycast.position, -Vector2.up * distToGround, Color.red);
		RaycastHit2D hit = Physics2D.Raycast (raycast.position, -Vector2.up, distToGround);

		// With no hit, distance is 0, which leaves the car ungrounded; ground 1.5 units below the
		// pivot gives -1.5.
		distance = hit.collider != null ? hit.point.y - transform.position.y : 0;
		trigfunction = car.TransformDirection (Vector3.right);
		force.Set (trigfunction.x, trigfunction.y);
		
		// A negative x means the car's right axis points left, so it is flipped; exactly 0 changes
		// neither flag.
		if (!(trigfunction.x >= 0))
			on_roof = true;
		if (!(trigfunction.x <= 0))
			on_roof = false;
		// Grounded only while the hit lies more than 1 unit below the pivot; exactly -1 keeps the
		// previous value.
		if (!(distance >= -1))
			isgrounded = true;
		if (!(distance <= -1))
			isgrounded = false;

		if (isgrounded == true && on_roof == false) {
			if (Input.GetKey (KeyCode.W)) {
				GetComponent<Rigidbody2D> ().AddForce (force * power);
				Camera.main.orthographicSize = Mathf.Lerp (Camera.main.orthographicSize, zoom, Time.deltaTime * smooth);
			} else
				Camera.main.orthographicSize = Mathf.Lerp (Camera.main.orthographicSize, normal, Time.deltaTime * smooth);
			if (Input.GetKey (KeyCode.S)) {
				GetComponent<Rigidbody2D> ().AddForce (force * -reverse);
				Camera.main.orthographicSize = Mathf.Lerp (Camera.main.orthographicSize, zoom, Time.deltaTime * smooth);
			} else
				Camera.main.orthographicSize = Mathf.Lerp (Camera.main.orthographicSize, normal, Time.deltaTime * smooth);
		}
				
		if (isgrounded == false && Input.GetKey (KeyCode.A))
			GetComponent<Rigidbody2D> ().AddTorque (Rotation);
		if (isgrounded == false && Input.GetKey (KeyCode.D))
			GetComponent<Rigidbody2D> ().AddTorque (-Rotation);
		if (on_roof == true && Input.GetKeyDown (KeyCode.R)) {
			// Rotation is reset before Translate, so the 3-unit lift is straight up in world
			// space.
			transform.eulerAngles = new Vector3 (0, 0, 0);
			transform.Translate (0, 3, 0);
		}


			
	}

	void FixedUpdate () {

		// Scales the velocity down but keeps its direction; for example, (300, 400) has length 500
		// and becomes (120, 160) at the default cap of 200.
		if (GetComponent<Rigidbody2D> ().velocity.magnitude > maxSpeed)
			GetComponent<Rigidbody2D> ().velocity = GetComponent<Rigidbody2D> ().velocity.normalized * maxSpeed;

	}
}
