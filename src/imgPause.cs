/*
 * Chooses the Image sprite once, at start: rus when the stored language is RU, eng for any other
 * or unset value.
 */
using UnityEngine;
using UnityEngine.UI;

public class imgPause : MonoBehaviour
{
    public Sprite rus;
    public Sprite eng;
    private Image img;
    void Start()
    {
        img = gameObject.GetComponent<Image>();
        if (PlayerPrefs.GetString("lang") == "RU")
        {
            img.sprite = rus;
        }
        else
        {
            img.sprite = eng;
        }
    }
    void Update()
    {
        
    }
}
