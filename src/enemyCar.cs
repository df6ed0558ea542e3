/*
 * Once go is set, hides the pilot object and moves this object toward posGo at speed units per
 * second, then pins it to posGo's position after arrival.
 */
using UnityEngine;

public class enemyCar : MonoBehaviour
{
    public float speed;
    public bool go;
    public GameObject pilot;
    public Transform posGo;
    private bool arrived = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (go == true)
        {
            pilot.gameObject.active = false;
            if (arrived == false)
            {
                transform.position = Vector2.MoveTowards(transform.position, posGo.transform.position, Time.deltaTime * speed);
            }
            else
            {
                transform.position = new Vector2(posGo.transform.position.x, posGo.transform.position.y);
            }
            // Arrival needs x within 0.3 of the target or past it, and y exactly equal to the
            // target's y.
            if (transform.position.x >= posGo.transform.position.x - 0.3f && transform.position.y == posGo.transform.position.y)
            {
                arrived = true;
            }
        }
    }
}
