/*
 * Moves a spawned sprite straight along x by ff units per physics step, to the right when gg is
 * true and to the left otherwise. It takes its speed and sorting order from the parent's manGener,
 * then detaches from that parent and is destroyed after 50 s.
 */
using UnityEngine;

public class move : MonoBehaviour
{
    public bool people;
    public float ff = 0.02f;
    public bool gg = true;

    void Start()
    {
        transform.rotation = Quaternion.Euler(0, 0, 0);
        GetComponent<SpriteRenderer>().sortingOrder = transform.parent.GetComponent<manGener>().layer;
        ff = transform.parent.GetComponent<manGener>().speed;
        transform.parent = null;
        Destroy(gameObject, 50f);
    }

    void FixedUpdate()
    {
        if (gg)
        {
            transform.position += new Vector3(ff, 0, 0);
        }
        else
        {
            transform.position -= new Vector3(ff, 0, 0);
        }
    }
}
