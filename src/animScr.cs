/*
 * Exposes small scene actions as methods: loading the scene named by lvl, switching dialog objects
 * on, playing the attached AudioSource, swapping the sprite on img between spr1 and spr2, clearing
 * or setting the flags go, agreeWalk1 and rightSide, and destroying the two point objects. None of
 * these methods calls another, so the order of their effects is set wholly by their callers. Start
 * only caches the AudioSource, and Update does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class animScr : MonoBehaviour
{
    public GameObject point1;
    public GameObject point2;
    public bool go=false;
    public bool agreeWalk1 = false;
    public bool rightSide=false;
    public SpriteRenderer img;
    public Sprite spr1;
    public Sprite spr2;
    public GameObject dialog;
    public GameObject dialog1;
    public GameObject dialog2;
    public string lvl;
    public GameObject a1;
    public GameObject a2;
    public GameObject a3;
    // Start is called before the first frame update
    private AudioSource AS;
    void Start()
    {
        // AS stays null when no AudioSource is attached, so playAS relies on the component being
        // present.
        if (GetComponent<AudioSource>()) { AS = GetComponent<AudioSource>(); }
    }
    // Update is called once per frame
    void Update()
    {
      }
    public void nextLvl()
    {
        // lvl must name a scene included in the build for LoadScene to find it.
        SceneManager.LoadScene(lvl);
    }
    public void show_dialog()
    {
        dialog.gameObject.active = true;
    }
    public void show_dialog1()
    {
        dialog1.gameObject.active = true;
    }
    public void show_dialog2()
    {
        dialog2.gameObject.active = true;
    }
    /// <summary>
    /// Swaps one set of objects for another: this object and a1 go off, while a2 and a3 come on.
    /// </summary>
    private void hide()
    {
        gameObject.SetActive(false);
        a1.SetActive(false);
        a2.SetActive(true);
        a3.SetActive(true);
    }
    public void playAS()
    {
        AS.Play();
    }
    private void kalitkaOpen()
    {
        img.sprite = spr1;
    }
    private void kalitkaClose()
    {
        img.sprite = spr2;
    }
    public void goFalse()
    {
        go = false;
    }
    public void agreeWalkFalse()
    {
        agreeWalk1 = false;
    }
    public void SwithSideFalse()
    {
        rightSide = false;
    }
    public void SwithSideTrue()
    {
        rightSide = true;
    }
    public void DestroyPoints()
    {
        Destroy(point1);
        Destroy(point2);
    }
}
