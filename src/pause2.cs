/*
 * Holds three buttonMain references and the other object, and each frame checks whether a named
 * joystick is connected and, if so, whether other is active.
 */
using UnityEngine;

public class pause2 : MonoBehaviour
{
    public buttonMain[] main = new buttonMain[3];
    public GameObject other;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Only the first joystick name is checked, and an empty name counts as no gamepad.
        if (Input.GetJoystickNames().Length > 0 && Input.GetJoystickNames()[0].Length > 0)
        {
            if (other.gameObject.active)
            {
                for (int i = 0; i < main.Length; i++)
                {
                }
            }
            else
            {
                for (int i = 0; i < main.Length; i++)
                {
                }
            }
        }
        else
        {
            for (int i = 0; i < main.Length; i++)
            {
            }
        }
    }
}
