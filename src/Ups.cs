/*
 * Acts as a clickable scene point whose inspector flags pick what activation does: open a panel,
 * load a scene, play an animation, hide objects, or start a walk on a shared animator. Activation
 * comes from a mouse release while time runs, or from joystick button 0 while a cursor-tagged
 * collider overlaps. The flags are checked independently, so one activation can fire several
 * effects. At Start, a point whose nameLock matches the needLock that ffff saved takes numberLock
 * as its scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Ups : MonoBehaviour
{
    /// <summary>
    /// Points that take nameWalk as their animation when a walk starts here; all four must be set
    /// if walk is used.
    /// </summary>
    public Ups pointEnd;
    public Ups pointEnd1;
    public Ups pointEnd2;
    public Ups pointEnd3;

    public bool walk;
    public string nameWalk;

    public string nameLock;
    public bool right;
    public bool netral;
    public bool hide;
    public bool hide2;
    public GameObject hideGo;
    public GameObject ff;
    public bool df = true;
    public bool anim;
    public string nameAnim;
    public Animator animGO;
    public string lvl;
    private animScr goScr;

    // Start is called before the first frame update
    void Start()
    {
        if(animGO != null)
        {
            goScr = animGO.gameObject.GetComponent<animScr>();
        }
        
        // Only the point named by the saved needLock takes numberLock as lvl; the others keep
        // their inspector value.
        if(nameLock == PlayerPrefs.GetString("needLock"))
        {
            lvl = PlayerPrefs.GetString("numberLock");
        }
      if(Input.GetJoystickNames().Length != 0)
            {
            if(Input.GetJoystickNames()[0].Length > 0)
            {
            connected = true;
            }
        else
        {
            connected = false;
        }
            }
    }
     bool connected;
    // Update is called once per frame
    void Update()
    {
 if(Input.GetJoystickNames().Length != 0)
        {
            if(Input.GetJoystickNames()[0].Length > 0)
            {
            connected = true;
            }
        else
        {
            connected = false;
        }
        }
        // netral deactivates the parent, yet the checks after it still run in this same call.
        if(coll && Input.GetKeyDown(KeyCode.Joystick1Button0))
        {
                 if(netral)
            {
                animGO.GetComponent<animScr>().lvl = lvl;
                transform.parent.gameObject.active = false;
            }
              if(df)
            {
                       ff.SetActive(true);
            }
             // A scene loads only when no panel, animation or walk is configured.
             if(!df && !anim && !walk)
        {
                       SceneManager.LoadScene(lvl);
        }
        // goScr.go, set true when a walk starts below, blocks animation, hiding and walking; anim,
        // hide, hide2 and walk all need animGO with an animScr.
        if(anim && !goScr.go)
        {
            animGO.Play(nameAnim);
        }
        if(hide && !goScr.go)
        {
        gameObject.active = false;
        }
        if(hide2 && !goScr.go)
        {
        hideGo.gameObject.active = false;
        }
        if(walk && !goScr.go)
        {

            // && binds before ||, so a walk starts only toward the other side: right true needs
            // rightSide false, and right false needs it true.
            if(right && !goScr.rightSide || !right && goScr.rightSide)
            {
            animGO.Play(nameAnim);
            animGO.gameObject.GetComponent<animScr>().go = true;
            goScr.agreeWalk1 = true;
            pointEnd.nameAnim = nameWalk;
            pointEnd1.nameAnim = nameWalk;
            pointEnd2.nameAnim = nameWalk;
            pointEnd3.nameAnim = nameWalk;
            }
        }
        }

            
    }
    private void OnMouseUp()
    {
        // Clicks are ignored while timeScale is 0; the joystick path has no such check.
        if(Time.timeScale > 0)
        {
                     if(netral)
            {
                animGO.GetComponent<animScr>().lvl = lvl;
                transform.parent.gameObject.active = false;
            }
              if(df)
            {
                       ff.SetActive(true);
            }
             if(!df && !anim && !walk)
        {
                       SceneManager.LoadScene(lvl);
        }
        if(anim && !goScr.go)
        {
            animGO.Play(nameAnim);
        }
        if(hide && !goScr.go)
        {
        gameObject.active = false;
        }
        if(hide2 && !goScr.go)
        {
        hideGo.gameObject.active = false;
        }
        if(walk && !goScr.go)
        {

            if(right && !goScr.rightSide || !right && goScr.rightSide)
            {
            animGO.Play(nameAnim);
            animGO.gameObject.GetComponent<animScr>().go = true;
            goScr.agreeWalk1 = true;
            pointEnd.nameAnim = nameWalk;
            pointEnd1.nameAnim = nameWalk;
            pointEnd2.nameAnim = nameWalk;
            pointEnd3.nameAnim = nameWalk;
            }
        }
        }

    }
    public void OnTriggerStay2D(Collider2D collision)
    {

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
}
