/*
 * Lets the player pick a destination by clicking this box, or by pressing joystick button 0 while
 * the cursor object overlaps it. Either way it writes name into pl.namePos, sets pl.go and
 * switches off the box's grandparent object.
 */
using UnityEngine;

public class boxes : MonoBehaviour
{
    public GameObject Text;
    public player10 pl;
    public string name;
    private bool coll = false;
    // Start is called before the first frame update
    void Start()
    {
        // Makes sure Text is showing once the scene starts.
        if (!Text.gameObject.active)
        {
            Text.gameObject.active = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // coll is kept by the trigger callbacks below, so the joystick press counts only while the
        // cursor is over this box.
        if (coll==true && Input.GetKeyDown(KeyCode.Joystick1Button0))
        {
            pl.namePos = name;
            pl.go = true;
            gameObject.transform.parent.parent.gameObject.active = false;
        }
        
    }
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == ("cursor"))
        {
            coll = true;
        }
    }
    public void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag == ("cursor"))
        {
            coll = false;
        }
    }
    void OnMouseUp()
    {
        pl.namePos = name;
        pl.go = true;
        gameObject.transform.parent.parent.gameObject.active = false;
    }
}
