using UnityEngine;
using UnityEngine.SceneManagement;

public class dialogNpc : MonoBehaviour
{
    public GameObject window; 

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(coll && Input.GetKeyDown(KeyCode.Joystick1Button0))
        {
            press();
        }
    }
    /// <summary>
    /// Shows window for 2 s. It can't reopen until active() closes it and sets windowClosed again.
    /// </summary>
    void press()
    {
if(windowClosed)
            {
                window.active = true;
                windowClosed = false;
                // Invoke resolves the method by name, so renaming active() stops the window from
                // closing.
                Invoke("active", 2f);
            }
    }
    bool coll;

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
      private void OnMouseUp()
    {
        press();
    }
    bool windowClosed = true;
    void active()
    {
        window.active = false;
        windowClosed = true;
    }
    
}
