/*
 * Types one localized dialog line into a Text component letter by letter and steps the dialog on
 * player input. Start takes catscene1[numberDialog] from langSystem, picks a font from
 * FontContainer by the saved language, and starts TypeText. A press while typing shows the whole
 * line at once. The next press runs the action chosen by gg, may grant achievements, raises the
 * parent's Dialog.Post and activates One's child at that index. Input is ignored while timeScale
 * is 0 or pause reports paus.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ffff : MonoBehaviour
{

    langSystem lang = new langSystem();
    // Use this for initialization
    GameObject FontEditorGO;
    FontContainer FontEditor;
    /// <summary>
    /// Seconds per typed letter; each wait lasts at least one frame, so a 40-letter line takes at
    /// least 40 frames.
    /// </summary>
    [SerializeField] public float letterPaused = 0.003f;
    public string nameAch;
    public bool ach;
    private GameObject steamGo;
    private steamAchiv steam;
    public bool trigger;
    public bool triggerAgree;
    public string nameAnim;
    public Animator anim;
    public string needLock;
    public string numberLock;
    /// <summary>
    /// Step action: 1 and 2 load fixed scenes, 3 and 4 show st, 5 and 6 load lvl, and 7 and 8 play
    /// nameAnim.
    /// </summary>
    public int numberDialog;
    public string lvl;
    public string message;
    public Text textComp;
    public GameObject One;
    public GameObject st;
    public  int gg;
    public bool last;
    public bool hide;
    bool first;
    bool second;
    public bool uncleAch;
    private GameObject pause;
    private pause paus;
    void Start()
    {FontEditorGO = GameObject.Find("FontEditor");
        FontEditor = FontEditorGO.GetComponent<FontContainer>();
        pause = GameObject.Find("pause");
        paus = pause.GetComponent<pause>();
        steamGo = GameObject.Find("steamContr");
        if (steamGo != null)
        {
            steam = steamGo.GetComponent<steamAchiv>();
        }
        lang.LangLoad();
        textComp = GetComponent<Text>();
        textComp.text = lang.lng.catscene1[numberDialog];
        message = textComp.text;
textComp.text = "";
        StartCoroutine(TypeText());
    
    if(PlayerPrefs.GetString("lang") == "TR")
        {
            textComp.font = FontEditor.tr;
        }else
        {
            textComp.font = FontEditor.standart;
        }
    }
    void Update()
    {
        if (Time.timeScale != 0)
        {

        if (!paus.paus)
        {
        // && binds before ||: without triggerAgree any click or button 0 counts, and with it only
        // trigger does, which is cleared after one step.
        if (((Input.GetKeyDown(KeyCode.Mouse0)) || Input.GetKeyDown(KeyCode.Joystick1Button0)) && !triggerAgree||trigger&&triggerAgree)
        {
            if (steamGo != null)
            {
                if (uncleAch)
                {
                    steam.uncle = true;
                }
                if (ach)
                {
                    steam.giveAch(nameAch);
                }
            }

            // This check comes before the reveal below, so the press that sets first only shows
            // the whole line and the next press advances.
            if (first == true && second == false)
            {
                if (gg == 1)
                {
                    SceneManager.LoadScene("school");
                }
                if (gg == 2)
                {
                    SceneManager.LoadScene("home2");
                }
                if (gg == 3)
                {
                    st.SetActive(true);
                }
                // gg 6 takes this branch too, then saves needLock and numberLock for Ups and loads
                // lvl.
                if (gg == 4|| gg == 6)
            {
                    st.SetActive(true);
                     transform.parent.gameObject.SetActive(false);
            }
             if (gg == 5)
            {
                    SceneManager.LoadScene(lvl);
            }
            if (gg == 6)
            {
                PlayerPrefs.SetString("needLock",needLock);
                PlayerPrefs.SetString("numberLock",numberLock);
                    SceneManager.LoadScene(lvl);
            }
                      if (gg == 7)
            {
                    anim.Play(nameAnim);
                     transform.parent.gameObject.SetActive(false);
            }
                    if (gg == 8)
            {
                    anim.Play(nameAnim);
            }
            if(hide)
            {
                     transform.parent.gameObject.SetActive(false);
            }

            // Post starts at 1, so the first advance under a parent activates One's child at index
            // 2.
            transform.parent.gameObject.GetComponent<Dialog>().Post += 1;

                    gameObject.SetActive(false);
                    One.transform.GetChild(transform.parent.gameObject.GetComponent<Dialog>().Post).gameObject.SetActive(true);
            }

            if (first == false&& second == false)
            {
                textComp.text = message;
                first = true;
            }
            if (trigger)
            {
                 trigger = false;
            }
        }
        }
        }
    }

    IEnumerator TypeText()
    {
        foreach (char letter in message.ToCharArray())
        {
            // Once first is set, the loop adds no letters but still waits, so the steps below keep
            // their timing.
            if (first == false)
                {
                    textComp.text += letter;
                }


            yield return new WaitForSeconds(letterPaused);
        }

        yield return new WaitForSeconds(1f);
        // One second after typing ends, gg values 1 to 4 act without a press.
        if (gg == 1)
        {
            SceneManager.LoadScene("school");
        }
        if (gg == 2)
        {
            SceneManager.LoadScene("home2");
        }
        if (gg == 3)
        {
            st.SetActive(true);
        }
        if (gg == 4)
        {
            st.SetActive(true);
            st.gameObject.active = true;
            transform.parent.gameObject.SetActive(false);
        }

        // last opens an external page and returns to the main menu scene.
        if (last)
        {
            Application.OpenURL("https://store.example/game");
            SceneManager.LoadScene("mainMenu");
        }
        first = true;
    }
}
