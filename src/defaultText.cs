/*
 * Fills a UI Text or, when mesh is set, a TextMesh with entry numDialog of catscene2 from the
 * loaded language data, refreshing it every frame so a language change shows at once. For TR the
 * UI Text gets the tr font from the FontContainer on the FontEditor object, and for any other code
 * the standart font.
 */
using UnityEngine;
using UnityEngine.UI;
public class defaultText : MonoBehaviour
{
    public bool mesh = false;
    public int numDialog = 0;
    public int numDialog2 = 0;
    /// <summary>
    /// Created with new and used only to hold LangLoad and the lng data it loads.
    /// </summary>
    private langSystem lng = new langSystem();
    private Text tht;
    private TextMesh thtM;
    private GameObject FontEditorGO;
    private FontContainer FontEditor;
    // Start is called before the first frame update
    void Start()
    {
        lng.LangLoad();
        FontEditorGO = GameObject.Find("FontEditor");
        FontEditor = FontEditorGO.GetComponent<FontContainer>();
        TextInit();
        if (mesh)
        {
            // Integer Random.Range excludes the upper bound, so numDialog 2 and numDialog2 5 pick
            // 2, 3 or 4; this runs after the first TextInit, so the text set in Start uses the
            // unpicked index.
            numDialog = Random.Range(numDialog, numDialog2);
        }
    }

    // Update is called once per frame
    void Update()
    {
        TextInit();
    }
    void TextInit()
    {
        // Reloads the language file on each call, so the JSON is read from disk again every frame.
        lng.LangLoad();
        if (mesh == false)
        {
            tht = gameObject.GetComponent<Text>();
            if (PlayerPrefs.GetString("lang") == "TR")
            {
                tht.text = lng.lng.catscene2[numDialog];
                tht.font = FontEditor.tr;
            }
            else
            {
                tht.text = lng.lng.catscene2[numDialog];
                tht.font = FontEditor.standart;
            }
        }
        else
        {
            thtM = gameObject.GetComponent<TextMesh>();
            if (PlayerPrefs.GetString("lang") == "TR")
            {
                thtM.text = lng.lng.catscene2[numDialog];
            }
            else
            {
                thtM.text = lng.lng.catscene2[numDialog];
            }
        }
    }
}
