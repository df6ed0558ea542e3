/*
 * A timing minigame: the object spins about z, reversing on each hit, while one random greenZone
 * object is shown as the target. A click or joystick button 0 during a trigger overlap counts a
 * hit, hides the target and shows a new random one; a press with no overlap resets the count to
 * its start. After the last hit it plays win, and 3 seconds later destr plays animName on animGo
 * and destroys the counter text and the parent object.
 */
using UnityEngine;
using UnityEngine.UI;

public class zamokStrelka : MonoBehaviour
{
    public Animator animGo;
    public string animName;
    public GameObject[] greenZone = new GameObject[18];
    public float speed;
    GameObject selected;
    bool side;
    /// <summary>
    /// Hits still required, shown in tht; hitsNeeded keeps the starting count for resets.
    /// </summary>
    int hitsLeft;
    int hitsNeeded;
    bool agree;
    bool play = true;
    public Animator anim;
    public Text tht;

    // Start is called before the first frame update
    void Start()
    {
        tht.gameObject.active = true;
        // The int overload of Random.Range excludes its max, so the count is 5 to 9.
        hitsLeft = Random.Range(5, 10);
        hitsNeeded = hitsLeft;
        tht.text = hitsLeft.ToString();
        // Picks an index from 0 to Length minus 1.
        selected = greenZone[Random.Range(0, greenZone.Length)];
        selected.active = true;

    }

    // Update is called once per frame
    void Update()
    {
        if (play)
        {
            if (!side)
            {
                transform.Rotate(0f, 0f, Time.deltaTime * speed);
            }
            else
            {
                transform.Rotate(0f, 0f, Time.deltaTime * -speed);
            }
            if (Input.GetKeyDown(KeyCode.Mouse0) || Input.GetKeyDown(KeyCode.JoystickButton0))
            {
                // This runs before the agree block in the same frame, so a press during an overlap
                // is not treated as a miss.
                if (!agree)
                {
                    hitsLeft = hitsNeeded;
                    tht.text = hitsLeft.ToString();
                }
            }
            if (agree)
            {
                if (Input.GetKeyDown(KeyCode.Mouse0) || Input.GetKeyDown(KeyCode.JoystickButton0))
                {
                    print("сам лох");
                    if (side)
                    {
                        side = false;
                    }
                    else
                    {
                        side = true;
                    }
                    hitsLeft -= 1;
                    tht.text = hitsLeft.ToString();
                    selected.active = false;
                    // On the last hit no new target is shown, leaving every zone hidden.
                    if (hitsLeft != 0)
                    {
                        // The index can repeat, in which case the zone just hidden is shown again
                        // at once.
                        selected = greenZone[Random.Range(0, greenZone.Length)];
                        selected.active = true;
                    }
                    // Clearing agree means one overlap gives one hit; another needs a new
                    // OnTriggerEnter2D.
                    agree = false;
                    if (hitsLeft == 0)
                    {
                        // play false stops rotation and input during the 3 second wait before
                        // destr.
                        play = false;
                        anim.Play("win");
                        Invoke("destr", 3f);
                    }
                }
            }
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        // Any collider sets this; no tag is checked.
        agree = true;
    }
    void OnTriggerExit2D(Collider2D collision)
    {
        agree = false;
    }

    public void destr()
    {
        animGo.Play(animName);
        Destroy(tht.gameObject);
        Destroy(transform.parent.gameObject);
    }
}
