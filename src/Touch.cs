using UnityEngine;
using UnityEngine.SceneManagement;

public class Touch : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }
    int gg;

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Dispatches on the exact object name. Other names do nothing, and both cases need an object
    /// named "Player" with a Move.
    /// </summary>
    private void OnMouseDown()
    {
        switch (gameObject.name)
        {
            case "Stol":
                GameObject.Find("Player").GetComponent<Move>().MoveToStol();
                break;
            case "Dver":
                GameObject.Find("Player").GetComponent<Move>().MoveayStol();
                break;
        }
    }
}
