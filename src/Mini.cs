/*
 * Reacts when the player activates this object, judging success by how many tagged objects are
 * matched. Fo recounts into All every object tagged aaw whose Rotate reports yea == 1, and Rotate
 * calls it after each turn. Activation comes from a mouse release, or from joystick button 0 while
 * a cursor-tagged collider overlaps. With All at 17 or more it sets an achievement flag, shows a2
 * and after 3 s swaps aa for df. Otherwise it shows a1 for 3 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Mini : MonoBehaviour
{
    /// <summary>
    /// Chooses the achievement flag set on success: school when true, garage when false.
    /// </summary>
    public bool school;
    private GameObject steamGo;
    private steamAchiv steam;
    /// <summary>
    /// Number of aaw-tagged objects whose Rotate has yea == 1, rebuilt by Fo; 17 or more counts as
    /// success.
    /// </summary>
    public int All;
    public GameObject a1;
    public GameObject a2;
    public GameObject aa;
    public GameObject df;
    private void Start()
    {
        steamGo = GameObject.Find("steamContr");
        if(steamGo != null)
        {
            steam = steamGo.GetComponent<steamAchiv>();
        }
        // All stays 0 until Fo runs, so activation before any turn takes the a1 branch.
        All = 0;
    }
    /// <summary>
    /// True while a cursor-tagged collider overlaps; lets joystick button 0 stand in for a click.
    /// </summary>
    bool coll;
    void Update()
    {
        if (coll && Input.GetKeyDown(KeyCode.Joystick1Button0))
        {
            print("asdsds");
            if (All >= 17)
            {

                // Flags are set only if steamContr was found at Start; a2 and the swap run either
                // way.
                if (steamGo != null)
                {
                    if (school)
                    {
                        steam.school = true;
                    }
                    else
                    {
                        steam.garage = true;
                    }
                }
                a2.SetActive(true);
                StartCoroutine(SwapAaForDf());
                print("aaaaaaaaaa");
            }else
            {
      a1.SetActive(true);
      StartCoroutine(HideA1());
            }
            
            
        }
        
        
    }
    public void Fo()
    {
        All = 0;
         // Each aaw-tagged object needs a Rotate component for GetComponent to return one.
         foreach (GameObject obj in GameObject.FindGameObjectsWithTag("aaw"))
        {
            if(obj.GetComponent<Rotate>().yea == 1)
            {
              All += 1;       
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
     /// <summary>
     /// A mouse release over this collider gives the same outcome without the overlap check.
     /// </summary>
     private void OnMouseUp()
    {
        print("asdsds");
            if (All >= 17)
            {

                if (steamGo != null)
                {
                    if (school)
                    {
                        steam.school = true;
                    }
                    else
                    {
                        steam.garage = true;
                    }
                }
                a2.SetActive(true);
                StartCoroutine(SwapAaForDf());
                print("aaaaaaaaaa");
            }else
            {
      a1.SetActive(true);
      StartCoroutine(HideA1());
            }
            
            
        
    }
        
    
    /// <summary>
    /// coll is set by the overlapping cursor, as on enter. The press check below also requires the
    /// cursor tag.
    /// </summary>
    public void OnTriggerStay2D(Collider2D collision)
    {
        if (!coll && collision.gameObject.tag == "cursor")
        {
            coll = true;
        }
        if (collision.gameObject.tag == "cursor" && Input.GetKeyDown(KeyCode.Joystick1Button0))
        {
            print("asdsds");
            if (All >= 17)
            {

                if (steamGo != null)
                {
                    if (school)
                    {
                        steam.school = true;
                    }
                    else
                    {
                        steam.garage = true;
                    }
                }
                a2.SetActive(true);
                StartCoroutine(SwapAaForDf());
                print("aaaaaaaaaa");
            }else
            {
      a1.SetActive(true);
      StartCoroutine(HideA1());
            }
            
            
        }
    }
        IEnumerator HideA1()
    {
        yield return new WaitForSeconds(3f);
     a1.SetActive(false);
    }
    /// <summary>
    /// Three seconds after success, hides aa and shows df; HideA1 likewise hides a1 after 3 s.
    /// </summary>
    IEnumerator SwapAaForDf()
    {
        yield return new WaitForSeconds(3f);
     aa.SetActive(false);
     df.SetActive(true);
    }
}
