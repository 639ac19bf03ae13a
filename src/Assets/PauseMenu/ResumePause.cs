/*
 * A clickable resume button. Releasing it clears the pause flag on testObject's PauseMenu, sets
 * the time scale back to 1, shows the tagged objects again, re-enables the Player's audio and
 * hides testObject1. As in PauseMenu, the tagged objects are looked up 0.1 s after start, and only
 * when isNoTarget is set.
 */
using UnityEngine;
using System.Collections;

public class ResumePause : MonoBehaviour
{
    void  OnMouseDown (){
        GetComponent<SpriteRenderer>().sprite = DownClick;
    }
    void OnMouseUp()
    {
        GetComponent<SpriteRenderer>().sprite = UpClick;
        // Clearing isPause here means the next click on the PauseMenu pauses the game again
        // instead of unpausing it.
        testObject.GetComponent<PauseMenu>().isPause = false;
        Time.timeScale = 1;
        target1.SetActive(true);
        target2.SetActive(true);
        target3.SetActive(true);
        target4.GetComponent<AudioSource>().enabled = true;
        testObject1.SetActive(false);
    }
    GameObject target1;
    GameObject target2;
    GameObject target3;
    GameObject target4;
    public bool isNoTarget = false;
    public GameObject testObject;
    public GameObject testObject1;

    public Sprite DownClick;
    public Sprite UpClick;

   
    IEnumerator Start()
    {
        yield return new WaitForSeconds(.1f);

        if (isNoTarget == true)
        {
            target1 = GameObject.FindWithTag("Shell");
            target2 = GameObject.FindWithTag("Bullet");
            target3 = GameObject.FindWithTag("Muzzle");
            target4 = GameObject.FindWithTag("Player");
        }

    }
}
