/*
 * Turns this object in 90° steps about z on a mouse release, or on joystick button 0 while a
 * cursor-tagged collider overlaps, and marks it matched. When mona is set, rna gives it a random
 * start of 0, 90 or 180 degrees. yea is recomputed after each turn only while it is not 1, so once
 * matched it stays matched. After every turn the min object's Mini.Fo recounts matched objects.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Rotate : MonoBehaviour
{
    public bool mona = true;
    /// <summary>
    /// Accepted z angles in degrees; a z of 0 also counts as matched, whatever these hold.
    /// </summary>
    public int rotan;
    public int rotan1;
    public int rotan2;
    public int yea;
    public GameObject min;

        bool coll;
    // Start is called before the first frame update
    void Start()
    {
        rna();
    }

    public bool monad = true;
     public void rna()
     {
            if(mona)
        {
     // Integer Random.Range excludes the upper bound, so a is 0, 1 or 2.
     int a = Random.Range(0, 3);
         if(a == 0)
        {
             gameObject.transform.rotation = Quaternion.Euler(0, 0, 0);
        }
         if(a == 1)
        {
              gameObject.transform.rotation = Quaternion.Euler(0, 0, 90);
        }
         if(a == 2)
        {
              gameObject.transform.rotation = Quaternion.Euler(0, 0, 180);
        }
        }
        // The check runs at start too, so with mona set a random start of 0 is already matched:
        // about one start in three.
        if(yea != 1)
        {
         if(gameObject.transform.eulerAngles.z == rotan || gameObject.transform.eulerAngles.z == rotan1 || gameObject.transform.eulerAngles.z == rotan2 || gameObject.transform.eulerAngles.z == 0)
            {
                yea = 1;
            }
            else
            {
                yea = 0;
            }
        }
    }
        /// <summary>
        /// Angle set by the next turn: the quarter step above the current z.
        /// </summary>
        public float hh = 180;
    void Update()
    {
        if(coll && Input.GetKeyDown(KeyCode.Joystick1Button0))
        {
             // The checks rise in order, so the last true one wins: a z of 95 passes 0 and 90,
             // giving hh 180, and a z of 270 gives hh 360, a full turn back to the 0 orientation.
             if(gameObject.transform.eulerAngles.z >= 0)
             {
                hh = 90;
                    print(hh);
            }
            if(gameObject.transform.eulerAngles.z >= 90)
             {
                hh = 180;
                print(hh);
            }
            if(gameObject.transform.eulerAngles.z >= 180)
             {
                hh = 270;
                print(hh);
            }
            if(gameObject.transform.eulerAngles.z >= 270)
             {
                hh = 360;
                print(hh);
            }
            if(gameObject.transform.eulerAngles.z >= 360)
            {
                     gameObject.transform.rotation = Quaternion.Euler(0, 0, 0);
            }
              gameObject.transform.rotation = Quaternion.Euler(0, 0, hh);
        // yea is judged on the turned angle before the monad reset, so a turn to 180 is checked at
        // 180.
        if(yea != 1)
        {
         if(gameObject.transform.eulerAngles.z == rotan || gameObject.transform.eulerAngles.z == rotan1 || gameObject.transform.eulerAngles.z == rotan2 || gameObject.transform.eulerAngles.z == 0)
            {
                yea = 1;
            }
            else
            {
                yea = 0;
            }
        }
// With monad set, any angle of 180 or more snaps to 0, so turns alternate between 0 and 90: from
// 90, hh is 180, which then becomes 0.
if(monad)
{
            if(gameObject.transform.eulerAngles.z >= 180)
            {
                     gameObject.transform.rotation = Quaternion.Euler(0, 0, 0);
            }
}
         // min must carry a Mini.
         min.GetComponent<Mini>().Fo();
        }


        
    }
    /// <summary>
    /// Same turn as the joystick path, without the overlap check.
    /// </summary>
    private void OnMouseUp()
    {
             if(gameObject.transform.eulerAngles.z >= 0)
             {
                hh = 90;
                    print(hh);
            }
            if(gameObject.transform.eulerAngles.z >= 90)
             {
                hh = 180;
                    print(hh);
            }
            if(gameObject.transform.eulerAngles.z >= 180)
             {
                hh = 270;
                    print(hh);
            }
            if(gameObject.transform.eulerAngles.z >= 270)
             {
                hh = 360;
                    print(hh);
            }
            if(gameObject.transform.eulerAngles.z >= 360)
            {
                     gameObject.transform.rotation = Quaternion.Euler(0, 0, 0);
            }
              gameObject.transform.rotation = Quaternion.Euler(0, 0, hh);

              
        if(yea != 1)
        {
         if(gameObject.transform.eulerAngles.z == rotan || gameObject.transform.eulerAngles.z == rotan1 || gameObject.transform.eulerAngles.z == rotan2 || gameObject.transform.eulerAngles.z == 0)
            {
                yea = 1;
            }
            else
            {
                yea = 0;
            }
        }
if(monad)
{
            if(gameObject.transform.eulerAngles.z >= 180)
            {
                     gameObject.transform.rotation = Quaternion.Euler(0, 0, 0);
            }
}
         min.GetComponent<Mini>().Fo();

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
     public void OnTriggerStay2D(Collider2D collision)
    {
        if (!coll && collision.gameObject.tag == "cursor")
        {
            coll = true;
        }
    }
}
