/*
 * Sways the object along world x about its start position, with an offset of Amplitude times the
 * sine of time times 4·Frequency.
 */
using UnityEngine;

public class HeroMover : MonoBehaviour
{
    public float Amplitude = 1;
    public float Frequency = 1;

    private Vector3 origin;
    private float offset;

    void Start() {
        origin = transform.position;
    }

    void Update()
    {
        offset = Mathf.Sin(Time.time * Frequency * 4) * Amplitude;    
        transform.position = origin + Vector3.right * offset;
    }
}
