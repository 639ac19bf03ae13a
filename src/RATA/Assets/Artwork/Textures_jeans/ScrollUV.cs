/*
 * Every frame, slides the renderer's main texture by setting its offset from elapsed time.
 */
using UnityEngine;

public class ScrollUV : MonoBehaviour {
	// Scroll main texture based on time
	public float scrollSpeed_X = 0.5f;
	public float scrollSpeed_Y = 0.5f;

	void Update () {
		// The offset is computed from total time, not added per frame: at 4 seconds with speed 0.5
		// it is 2.
		float offset_X = Time.time * scrollSpeed_X;
		float offset_Y = Time.time * scrollSpeed_Y;
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2 (offset_X, offset_Y);
	}
}
