/*
 * A clickable sprite that toggles pause. Pressing it shows the DownClick sprite. Releasing it
 * shows UpClick, flips isPause and sets the time scale to 0 or 1. On pause it also shows
 * testObject, hides the Shell, Bullet and Muzzle objects and disables the Player's AudioSource;
 * unpausing reverses all of this. Those tagged objects are found in Start, and only when
 * isNoTarget is set.
 */
using UnityEngine;
using System.Collections;

public class PauseMenu : MonoBehaviour
{
    void OnMouseDown()
    {
        GetComponent<SpriteRenderer>().sprite = DownClick;
    }

    void OnMouseUp()
    {
        GetComponent<SpriteRenderer>().sprite = UpClick;

        isPause = !isPause ;
    
        if (isPause)
            Time.timeScale = 0;
        else
            Time.timeScale = 1;

        if(isPause)
        { testObject.SetActive(true);
            target1.SetActive(false);
            target2.SetActive(false);
            target3.SetActive(false);
            target4.GetComponent<AudioSource>().enabled = false;}
        else
        { testObject.SetActive(false);
            target1.SetActive(true);
            target2.SetActive(true);
            target3.SetActive(true);
            target4.GetComponent<AudioSource>().enabled = true;
        }
    
    }

    GameObject target1;
    GameObject target2;
    GameObject target3;
    GameObject target4;
    public bool isNoTarget = false;
    public GameObject testObject;
    public bool isPause;

    public Sprite DownClick;
    public Sprite UpClick;

    IEnumerator Start ()
    {
        // The short wait gives objects created at startup, such as a spawned vehicle, time to
        // exist before the tag lookups run.
        yield return new WaitForSeconds(.1f);

        if(isNoTarget == true)
        { target1 = GameObject.FindWithTag ("Shell");
            target2 = GameObject.FindWithTag("Bullet");
            target3 = GameObject.FindWithTag("Muzzle");
            target4 = GameObject.FindWithTag("Player");
        }
    
    }
}
