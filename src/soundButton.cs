/*
 * A cursor-hover slider button: while a collider tagged cursor overlaps this trigger, joystick
 * button 0 calls changeValue, which moves the slider 5 up or down depending on plus.
 */
using UnityEngine;
using UnityEngine.UI;

public class soundButton : MonoBehaviour
{
    public Slider sl;
    public bool plus;
    bool coll;

    void Update()
    {
        if (coll)
        {
            if (Input.GetKeyDown(KeyCode.JoystickButton0))
            {
                changeValue();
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

    public void changeValue()
    {
        if (plus)
        {
            sl.value += 5;
        }
        else
        {
            sl.value -= 5;
        }
        // Stores the value read back after assignment, so whatever clamping the Slider applies to
        // its range is what gets saved under sfx.
        PlayerPrefs.SetFloat("sfx", sl.value);
    }
}
