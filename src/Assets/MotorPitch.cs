/*
 * Each frame, sets the AudioSource pitch to the Rigidbody2D speed divided by audioClipSpeed,
 * clamped between 1 and 3.
 */
using UnityEngine;

public class MotorPitch : MonoBehaviour
{
    public float audioClipSpeed = 5.0f;

    void Update()
    {
        float speed = GetComponent<Rigidbody2D>().velocity.magnitude / audioClipSpeed;
        GetComponent<AudioSource>().pitch = Mathf.Clamp(speed, 1.0f, 3.0f);
    }
}
