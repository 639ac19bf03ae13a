/*
 * Keeps this object's collider from colliding with the object tagged Player, which is looked up
 * once when the object starts.
 */
using UnityEngine;

public class BulletIgnoreVehicles : MonoBehaviour {
   
	void Start () {
		Transform player = GameObject.FindGameObjectWithTag ("Player").transform;
		Physics2D.IgnoreCollision (player.GetComponent<Collider2D> (), this.GetComponent<Collider2D> ());
	}

}
