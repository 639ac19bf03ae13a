/*
 * Options-screen back button. Start looks up the main-menu and options-screen objects by name. A
 * release over the button plays the camera's return animation, fades the main-menu objects in and
 * fades every options object out.
 */
using UnityEngine;

public class OptionsBack : MonoBehaviour
{
 
	public Camera cam;
    public Sprite DownClick;
    public Sprite UpClick;
    /// <summary>
    /// Main-menu buttons and their labels, set in Start.
    /// </summary>
    GameObject target;
    GameObject target1;
    GameObject target2;
    GameObject target3;
    GameObject target4;
    GameObject target5;
    /// <summary>
    /// Options-screen objects (background, speaker toggles, back button, graphics settings), set in
    /// Start.
    /// </summary>
    GameObject target00;
    GameObject target01;
    GameObject target02;
    GameObject target03;
    GameObject target04;
    GameObject target05;
    GameObject target06;
    GameObject target07;
    GameObject target08;
    GameObject target09;
 
    /// <summary>
    /// GameObject.Find only returns active objects, so each named object must be active when Start
    /// runs. Each must also carry an Animation component with the clip played below, or the click
    /// fails on that line.
    /// </summary>
    void Start ()
	{
        target = GameObject.Find("StartButton");
        target1 = GameObject.Find("Start");
        target2 = GameObject.Find("OptionsButton");
        target3 = GameObject.Find("Options");
        target4 = GameObject.Find("ExitButton");
        target5 = GameObject.Find("Exit");
        target00 = GameObject.Find("OptionsBackground");
		target01 = GameObject.Find("Speaker");
		target02 = GameObject.Find("No");
		target03 = GameObject.Find("Yes");
		target04 = GameObject.Find("BackButton");
		target05 = GameObject.Find("Back");
		target06 = GameObject.Find("GFXBackground");
		target07 = GameObject.Find("GFXLow");
		target08 = GameObject.Find("GFXHigh");
		target09 = GameObject.Find("GFXText");
	}

    void OnMouseDown()
    {
        GetComponent<SpriteRenderer>().sprite = DownClick;
    }

    /// <summary>
    /// Fires only when the press and release both land on this collider.
    /// </summary>
    void OnMouseUpAsButton()
    {
        GetComponent<SpriteRenderer>().sprite = UpClick;
		cam.GetComponent<Animation> ().Play ("CameraMenuOptionsBack");
		target.GetComponent<Animation> ().Play ("FadeIn");
		target1.GetComponent<Animation> ().Play ("FadeIn");
		target2.GetComponent<Animation> ().Play ("FadeIn");
		target3.GetComponent<Animation> ().Play ("FadeIn");
		target4.GetComponent<Animation> ().Play ("FadeIn");
		target5.GetComponent<Animation> ().Play ("FadeIn");
		// Each options object runs its own FadeOut clip at the same moment as the fade-ins above.
		target00.GetComponent<Animation> ().Play ("FadeOut");
		target01.GetComponent<Animation> ().Play ("FadeOut");
		target02.GetComponent<Animation> ().Play ("FadeOut");
		target03.GetComponent<Animation> ().Play ("FadeOut");
		target04.GetComponent<Animation> ().Play ("FadeOut");
		target05.GetComponent<Animation> ().Play ("FadeOut");
		target06.GetComponent<Animation> ().Play ("FadeOut");
		target07.GetComponent<Animation> ().Play ("FadeOut");
		target08.GetComponent<Animation> ().Play ("FadeOut");
		target09.GetComponent<Animation> ().Play ("FadeOut");
    }
}
