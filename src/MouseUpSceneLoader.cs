using UnityEngine;
using UnityEngine.SceneManagement;

public class MouseUpSceneLoader : MonoBehaviour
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
    /// Fires on release after a press on this object's collider.
    /// </summary>
    private void OnMouseUp()
    {
        SceneManager.LoadScene("New Scene");
    }
}
