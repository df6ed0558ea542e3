using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Obji : MonoBehaviour
{
    public GameObject a1;
    public GameObject a2;
    public GameObject a3;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Deactivates itself first, so it takes no further clicks until something reactivates it.
    /// </summary>
    private void OnMouseUp()
    {
        gameObject.SetActive(false);
        a1.SetActive(false);
        a2.SetActive(true);
        a3.SetActive(true);
    }
}
