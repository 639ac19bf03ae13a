/*
 * Handles a projectile's 2D collisions. On a crate, it spawns the crate prefab at the projectile's
 * pose and destroys both objects. On terrain, it plays a hit sound, leaves a bullet hole, and
 * removes itself half a second later.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof (AudioSource))]

public class OnCollision : MonoBehaviour
{
	public Transform crate;
    public Transform bullethole;
	public AudioClip bulletClip;

	/// <summary>
	/// Unity runs this as a coroutine, so the terrain branch can wait before destroying the
	/// projectile.
	/// </summary>
	IEnumerator OnCollisionEnter2D (Collision2D hit)
	{
        if (hit.gameObject.tag == "Crate")
        {
			Instantiate(crate, transform.position, transform.rotation);
            Destroy(hit.gameObject);
            Destroy(gameObject);
        }
		if (hit.gameObject.tag == "Terrain")
		{
			GetComponent<AudioSource>().PlayOneShot(bulletClip);
			// Dropping the collider first stops repeat hits during the wait while the sound
			// finishes.
			Destroy (GetComponent<Collider2D> ());
			Instantiate(bullethole, transform.position, transform.rotation);
			yield return new WaitForSeconds(.5f);
			Destroy(gameObject);
		}
    }
}
