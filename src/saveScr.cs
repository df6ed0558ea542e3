using UnityEngine;

public class saveScr : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Saves the current scene's build index each time this object starts.
        PlayerPrefs.SetInt("lastLvl", Application.loadedLevel);
        print(PlayerPrefs.GetInt("lastLvl"));
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
