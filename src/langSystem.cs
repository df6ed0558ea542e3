/*
 * Loads the localized strings for the language code stored in PlayerPrefs under lang from a JSON
 * file in StreamingAssets/language, and parses them into a lang object with JsonUtility. Awake
 * loads once, and other scripts call LangLoad again to pick up a changed code.
 */
using UnityEngine;
using System.IO;
/// <summary>
/// Field names must match the JSON keys for JsonUtility to fill them; an array missing from the
/// file keeps its single null entry.
/// </summary>
public class lang
{
     public string[] catscene1 = new string[1];
    public string[] catscene2 = new string[1];
}
public class langSystem : MonoBehaviour
{
    public string json;
    public lang lng = new lang();
    private void Awake()
    {
        LangLoad();
    }
    public void LangLoad()
    {
        // A stored code of one character or none falls back to English, while a longer code
        // matching no branch leaves json unchanged, so the previous text is parsed again.
        if (PlayerPrefs.GetString("lang").Length > 1){
            if (PlayerPrefs.GetString("lang") == "RU")
            {
                json = File.ReadAllText(Application.streamingAssetsPath + "/language/ru-RU.json");
            }
            if (PlayerPrefs.GetString("lang") == "EN")
            {
                json = File.ReadAllText(Application.streamingAssetsPath + "/language/en-EN.json");
            }
            if (PlayerPrefs.GetString("lang") == "CH")
            {
                json = File.ReadAllText(Application.streamingAssetsPath + "/language/ch-CH.json");
            }
            if (PlayerPrefs.GetString("lang") == "JP")
            {
                json = File.ReadAllText(Application.streamingAssetsPath + "/language/jp-JP.json");
            }
            if (PlayerPrefs.GetString("lang") == "ES")
            {
                json = File.ReadAllText(Application.streamingAssetsPath + "/language/es-ES.json");
            }
            if (PlayerPrefs.GetString("lang") == "GR")
            {
                json = File.ReadAllText(Application.streamingAssetsPath + "/language/gr-GR.json");
            }
            if (PlayerPrefs.GetString("lang") == "FR")
            {
                json = File.ReadAllText(Application.streamingAssetsPath + "/language/fr-FR.json");
            }
            if (PlayerPrefs.GetString("lang") == "TR")
            {
                json = File.ReadAllText(Application.streamingAssetsPath + "/language/tr-TR.json");
            }
        }
        else
        {
            json = File.ReadAllText(Application.streamingAssetsPath + "/language/en-EN.json");
        }
        lng = JsonUtility.FromJson<lang>(json);
    }
}
