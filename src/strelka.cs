/*
 * Moves the object toward one of four button objects at speed units per second, picked by the go
 * flags. If several flags are set, each moves it in turn within the same frame, so it can take up
 * to four steps per frame.
 */
using UnityEngine;

public class strelka : MonoBehaviour
{
    public bool go1;
    public bool go2;
    public bool go3;
    public bool go4;
    /// <summary>
    /// Indexed 0 to 3 by go1 to go4; an entry is read only while its flag is set.
    /// </summary>
    public GameObject[] buttons = new GameObject[4];
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (go1)
        {
            transform.position = Vector3.MoveTowards(transform.position, buttons[0].transform.position, Time.deltaTime * speed);
        }
        if (go2)
        {
            transform.position = Vector3.MoveTowards(transform.position, buttons[1].transform.position, Time.deltaTime * speed);
        }
        if (go3)
        {
            transform.position = Vector3.MoveTowards(transform.position, buttons[2].transform.position, Time.deltaTime * speed);
        }
        if (go4)
        {
            transform.position = Vector3.MoveTowards(transform.position, buttons[3].transform.position, Time.deltaTime * speed);
        }
    }
}
