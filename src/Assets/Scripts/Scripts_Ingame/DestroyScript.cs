using UnityEngine;

public class DestroyScript : MonoBehaviour {

	public float destroy = 1;

	// Use this for initialization
	void Start () {
		Destroy (this.gameObject, destroy);
	}

}
