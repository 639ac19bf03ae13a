/*
 * Lets the player right a flipped vehicle. The button responds only while the Player-tagged car's
 * CarController reports on_roof.
 */
using UnityEngine;
using System.Collections;

public class ResetVehicleButton : MonoBehaviour
{
    public Sprite DownClick;
    public Sprite UpClick;
    public GameObject testObject;

    /// <summary>
    /// The Player object is fetched 0.1 seconds after start, so testObject is unset until then.
    /// </summary>
    IEnumerator Start ()
	{
		yield return new WaitForSeconds (.1f);
		testObject = GameObject.FindWithTag ("Player");
    }
    void OnMouseDown()
    {
        if(testObject.GetComponent<CarController>().on_roof)
        GetComponent<SpriteRenderer>().sprite = DownClick;
    }

    void OnMouseUpAsButton()
    {
        if (testObject.GetComponent<CarController>().on_roof)
        {
            GetComponent<SpriteRenderer>().sprite = UpClick;
            // Rotation is zeroed before Translate, which moves in local space. This makes the
            // 3-unit move point straight up in world space.
            testObject.transform.eulerAngles = new Vector3(0, 0, 0);
            testObject.transform.Translate(0, 3, 0);
        }
    }
}
