/*
 * Toggles the pause menu object with Escape or joystick button 7, and applies and stores the sfx
 * slider value. Time.timeScale changes only when no joystick with a non-empty name is listed, so
 * with a gamepad attached the menu toggles while time keeps running. paus starts true, so the
 * first press hides obj.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;
public class pause : MonoBehaviour
{
    public bool paus = true;
    public GameObject obj;
    public AudioMixer am;
    public Slider sl_sfx;
    // Use this for initialization
    void Start()
    {
        // A missing sfx key reads as 0, which the slider clamps into its range.
        sl_sfx.value = PlayerPrefs.GetFloat("sfx");
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Joystick1Button7))
        {
            if (paus == true)
            {
                obj.active = false;
                 
                        if (Input.GetJoystickNames().Length == 0)
                        {
                            Time.timeScale = 1;
                        }
                        else
                        {
                            if (Input.GetJoystickNames()[0].Length <= 0)
                            {
                                Time.timeScale = 1;
                            }
                        }
                        paus = false;
            }
            else
            {
                obj.active = true;
                        if (Input.GetJoystickNames().Length == 0)
                        {
                            Time.timeScale = 0;
                        }
                        else
                        {
                            if (Input.GetJoystickNames()[0].Length <= 0)
                            {
                                Time.timeScale = 0;
                            }
                        }
                        paus = true;
            }
        }

    }
    public void scrSfx()
    {
        if (sl_sfx.value>sl_sfx.minValue){ 
        // The mixer gets half the slider value, so a slider at -20 sets the sfx parameter to -10;
        // a value at the slider's minimum is neither applied nor saved.
        am.SetFloat("sfx", sl_sfx.value/2);
            PlayerPrefs.SetFloat("sfx", sl_sfx.value);
        }
    }
}
