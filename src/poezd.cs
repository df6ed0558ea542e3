/*
 * Slides the object left by speed units each frame and snaps it back to where it stood at Start
 * once its x reaches pos's x, so it loops.
 */
using UnityEngine;

public class poezd : MonoBehaviour
{
    public float speed;
    public Transform pos;
    public Transform startPos;

    void Start()
    {
        startPos.transform.position = transform.position;
    }
    void Update()
    {

        transform.position += new Vector3(-speed, 0f, 0f);
        if (transform.position.x <= pos.transform.position.x)
        {
            transform.position = startPos.transform.position;
        }
    }
}
