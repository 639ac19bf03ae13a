/*
 * Moves the object back and forth between DestinationSpot and OriginSpot, one step per physics
 * tick.
 */
using UnityEngine;

public class MovingPlatform_JAVASCRIPT : MonoBehaviour {

	public Transform DestinationSpot;
	public Transform OriginSpot;
	public float Speed;
	public bool Switch;

	void FixedUpdate (){
		if (transform.position == DestinationSpot.position) Switch = true;
		if (transform.position == OriginSpot.position) Switch = false;
		
		// Switch true heads to OriginSpot. Speed is a distance per step, and MoveTowards lands
		// exactly on the endpoint, so the equality tests flip direction.
		if (Switch) transform.position = Vector3.MoveTowards(transform.position, OriginSpot.position, Speed);
		else transform.position = Vector3.MoveTowards(transform.position, DestinationSpot.position, Speed);
	}
}
