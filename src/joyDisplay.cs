/*
 * Plays the Animator's active state when a joystick is present, either at start or when one
 * appears later. Start requires a non-empty first joystick name, while Update counts any listed
 * joystick. connected keeps the state from replaying every frame and clears when the list empties.
 */
using UnityEngine;

public class joyDisplay : MonoBehaviour
{
    bool connected;
    private Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        anim = gameObject.GetComponent<Animator>();
        if (Input.GetJoystickNames().Length == 0 || Input.GetJoystickNames()[0].Length <= 0)
        {
            connected = false;
        }
        else
        {
            if (Input.GetJoystickNames()[0].Length > 0)
            {
                anim.Play("active");
                connected = true;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetJoystickNames().Length!=0)
        {
            if (Input.GetJoystickNames().Length != 0 && connected == false)
            {
                anim.Play("active");
                connected = true;
            }
        }
        else
        {
            connected = false;
        }
        
    }
}
