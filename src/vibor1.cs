/*
 * A cursor-hover selection button: while a collider tagged cursor overlaps it, joystick button 0
 * calls press, which can also be wired to a UI event. When nextLvl is set, press plays animName on
 * animGo, hides the parent object and asks the steamAchiv on the object named steamContr to unlock
 * nameAch.
 */
using UnityEngine;
using UnityEngine.UI;
using Steamworks;


public class vibor1 : MonoBehaviour
{
    public bool nextLvl;
    public bool left;
    public Animator animGo;
    public string animName;
    public string nameAch;
    steamAchiv steam;
    GameObject steamGo;
    

    void Start()
    {
        steamGo = GameObject.Find("steamContr");
        steam = steamGo.GetComponent<steamAchiv>();
    }
    /// <summary>
    /// True while a cursor-tagged collider overlaps this trigger; set and cleared by the trigger
    /// callbacks below.
    /// </summary>
    bool coll;
    void Update()
    {
        if (coll)
        {
            if (Input.GetKeyDown(KeyCode.JoystickButton0))
            {
                press();
            }
        }
    }
    public void press()
    {
        if (nextLvl)
        {
            animGo.Play(animName);
            // Hiding the parent also hides this button when it sits under that parent, so it stops
            // running Update.
            transform.parent.gameObject.active = false;
            if(steamGo!= null)
            {
                steam.giveAch(nameAch);
            }
        }
    }

    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "cursor")
        {
            coll = true;
        }
    }

    public void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "cursor")
        {
            coll = false;
        }
    }
}
