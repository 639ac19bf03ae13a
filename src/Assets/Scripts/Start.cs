/*
 * Start button: pressed sprite while held; a release over it loads the vehicle and level selector
 * scene.
 */
using UnityEngine;

public class Start : MonoBehaviour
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
		Application.LoadLevel ("VehicleLevelSelector");
    }
}
