/*
 * Spawns a random prefab from people at posCreate, as a child of this object, once every maxTimer
 * physics steps.
 */
using UnityEngine;

public class manGener : MonoBehaviour
{
    public float speed;
    public int layer;
    public GameObject[] people = new GameObject[5];
    public Transform posCreate;
    private int timer = 150;
    public int maxTimer;
    private bool create = false;
    // Start is called before the first frame update
    void Start()
    {
        // Starting at maxTimer makes the first FixedUpdate spawn at once; after that timer counts
        // from 1 up to maxTimer, so maxTimer 100 at the default 50 steps per second gives one
        // spawn every two seconds.
        timer = maxTimer;
    }

    void FixedUpdate()
    {
        if (create==false)
        {
            timer++;
        }
        if (timer >= maxTimer)
        {
            timer = 0;
            create = true;
        }
        if (create==true)
        {
            Instantiate(people[Random.RandomRange(0, people.Length)], posCreate.transform.position, transform.rotation, transform);
            create = false;
        }
    }
}
