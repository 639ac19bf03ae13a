/*
 * Rate button: shows a pressed sprite while held, then restores it and opens the game's store page
 * in the browser.
 */
using UnityEngine;

public class Rate : MonoBehaviour
{
    public Sprite DownClick;
    public Sprite UpClick;

    void OnMouseDown()
    {
        GetComponent<SpriteRenderer>().sprite = DownClick;
    }

    void OnMouseUpAsButton()
    {
        GetComponent<SpriteRenderer>().sprite = UpClick;
        Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
    }
}
