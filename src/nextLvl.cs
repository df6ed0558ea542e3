using UnityEngine;

/// <summary>
/// Controller button 0 loads the next scene at any time.
/// </summary>
public class nextLvl : MonoBehaviour
{
    public animScr anim;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Joystick1Button0))
        {
            anim.nextLvl();
        }
    }
}
