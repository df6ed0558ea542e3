using UnityEngine;

/// <summary>
/// Once boxes sets namePos and go, walks toward the object named namePos at speed, as playerMoving
/// walks to pos, and clears go on arrival.
/// </summary>
public class player10 : MonoBehaviour
{
    public string namePos;
    public bool go;
    public float speed;

    void Update()
    {
        if (go)
        {
            Vector2 pos = GameObject.Find(namePos).transform.position;
            transform.position = Vector2.MoveTowards(transform.position, pos, Time.deltaTime * speed);
            if ((Vector2)transform.position == pos)
            {
                go = false;
            }
        }
    }
}
