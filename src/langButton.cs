/*
 * Stores lang in PlayerPrefs under the key lang, either when press is called directly or when
 * joystick button 0 is pressed while the cursor object overlaps this button. langSystem reads that
 * key on its next load.
 */
using UnityEngine;

public class langButton : MonoBehaviour
{
    public string lang;
    private bool coll=false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (coll == true)
        {
            if (Input.GetKeyDown(KeyCode.Joystick1Button0))
            {
                press();
            }
        }
        if (coll == true)
        {
            print("привет");
        }
    }
    /// <summary>
    /// This check and the one in Update can both see the same frame's key-down, so press may run
    /// twice; writing the same string twice leaves the result unchanged.
    /// </summary>
    public void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.tag == ("cursor"))
        {
            if (Input.GetKeyDown(KeyCode.Joystick1Button0))
            {
                press();
            }
        }
        if (coll == false && collision.tag == ("cursor"))
        {
            coll = true;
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
    public void press()
    {
        PlayerPrefs.SetString("lang", lang);
    }
}
