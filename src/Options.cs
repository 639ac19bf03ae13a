/*
 * Options button on the main menu. At start it looks up the main menu controls and the options
 * panel elements by name. When clicked, it plays a camera animation, fades out the start, options
 * and exit controls, and fades in the speaker, yes/no, back and graphics quality controls. Start
 * must have run before a click, because the click handler uses the found objects without checking
 * for null.
 */
using UnityEngine;

public class Options : MonoBehaviour {

	/// <summary>
	/// Main menu buttons and their labels, faded out on click.
	/// </summary>
	private GameObject target;
	private GameObject target1;
	private GameObject target2;
	private GameObject target3;
	private GameObject target4;
	private GameObject target5;
	/// <summary>
	/// Options panel elements, faded in on click.
	/// </summary>
	private GameObject target00;
	private GameObject target01;
	private GameObject target02;
	private GameObject target03;
	private GameObject target04;
	private GameObject target05;
	private GameObject target06;
	private GameObject target07;
	private GameObject target08;
	private GameObject target09;
	public Camera cam;
	
	public Sprite DownClick;
	public Sprite UpClick;
	
	void Start () {
		// GameObject.Find only returns active objects with exactly this name. Each object must
		// therefore exist and be active when Start runs; otherwise its field stays null and the
		// click throws.
		target = GameObject.Find ("StartButton");
		target1 = GameObject.Find ("Start");
		target2 = GameObject.Find ("OptionsButton");
		target3 = GameObject.Find ("Options");
		target4 = GameObject.Find ("ExitButton");
		target5 = GameObject.Find ("Exit");
		target00 = GameObject.Find ("OptionsBackground");
		target01 = GameObject.Find ("Speaker");
		target02 = GameObject.Find ("No");
		target03 = GameObject.Find ("Yes");
		target04 = GameObject.Find ("BackButton");
		target05 = GameObject.Find ("Back");
		target06 = GameObject.Find ("GFXBackground");
		target07 = GameObject.Find ("GFXLow");
		target08 = GameObject.Find ("GFXHigh");
		target09 = GameObject.Find ("GFXText");
	}

	void OnMouseDown () {
		gameObject.GetComponent<SpriteRenderer>().sprite = DownClick;
	}
	
	/// <summary>
	/// Fires only when both the press and the release happen over this object's collider.
	/// </summary>
	void OnMouseUpAsButton () {
		gameObject.GetComponent<SpriteRenderer>().sprite = UpClick;
		// Each object here needs an Animation component that contains the named clip.
		cam.GetComponent<Animation>().Play ("CameraMenuOptions");
		target.GetComponent<Animation>().Play ("FadeOut");
		target1.GetComponent<Animation>().Play ("FadeOut");
		target2.GetComponent<Animation>().Play ("FadeOut");
		target3.GetComponent<Animation>().Play ("FadeOut");
		target4.GetComponent<Animation>().Play ("FadeOut");
		target5.GetComponent<Animation>().Play ("FadeOut");
		target00.GetComponent<Animation>().Play ("FadeIn");
		target01.GetComponent<Animation>().Play ("FadeIn");
		target02.GetComponent<Animation>().Play ("FadeIn");
		target03.GetComponent<Animation>().Play ("FadeIn");
		target04.GetComponent<Animation>().Play ("FadeIn");
		target05.GetComponent<Animation>().Play ("FadeIn");
		target06.GetComponent<Animation>().Play ("FadeIn");
		target07.GetComponent<Animation>().Play ("FadeIn");
		target08.GetComponent<Animation>().Play ("FadeIn");
		target09.GetComponent<Animation>().Play ("FadeIn");
	}
	
}
