/*
 * Counts clicks on cat or bird objects in PlayerPrefs and sets the matching achievement flag on
 * the steamAchiv component of the object named steamContr. Each instance counts at most one click,
 * and only when that object was found in Start.
 */
using UnityEngine;

public class animals : MonoBehaviour
{
    private GameObject steamGo;
    private steamAchiv steam;
    public bool cat;
    private bool counted;
    // Start is called before the first frame update
    void Start()
    {
        steamGo = GameObject.Find("steamContr");
        if(steamGo!=null)steam = steamGo.GetComponent<steamAchiv>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnMouseDown()
    {
        if(steamGo!=null && counted==false)
        {
            if (cat == false)
            {
                PlayerPrefs.SetInt("bird", PlayerPrefs.GetInt("bird") + 1);
            }
            else
            {
                PlayerPrefs.SetInt("cat", PlayerPrefs.GetInt("cat") + 1);
            }
            // Both totals are tested after either one is raised, so reaching exactly 5 sets that
            // kind's flag, while a stored total above 5 never matches.
            if (PlayerPrefs.GetInt("cat") == 5)
            {
                steam.cat = true;
            }
            if (PlayerPrefs.GetInt("bird") == 5)
            {
                steam.bird = true;
            }
            counted = true;
        }
    }
}
