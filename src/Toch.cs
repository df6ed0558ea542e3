using UnityEngine;
using UnityEngine.SceneManagement;

public class Toch : MonoBehaviour
{


    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Loads by scene name, so that scene must be in the build list.
    /// </summary>
    private void OnMouseUp()
    {
        SceneManager.LoadScene("New Scene 4");
    }
}
