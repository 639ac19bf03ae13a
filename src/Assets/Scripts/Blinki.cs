/*
 * Start blinks the material, white for 1.3 s and then whateverColor for 0.8 s, and leaves it white
 * at the end.
 */
using UnityEngine;
using System.Collections;

public class Blinki : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () {
		Color whateverColor = new Color32(1,1,1,1);
	    // n runs from 100 to 999, giving 900 cycles of 2.1 s each, about 31.5 minutes.
	    for(int n = 100; n<1000;n++){
	        GetComponent<Renderer>().material.color = Color.white;
	        yield return new WaitForSeconds(1.3f);
	        GetComponent<Renderer>().material.color = whateverColor;
	        yield return new WaitForSeconds(0.8f);
	    }
	    GetComponent<Renderer>().material.color = Color.white;
	}
}
