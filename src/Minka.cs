using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Minka : MonoBehaviour
{
    public GameObject a1;
    public GameObject a2;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(SwapA1ForA2());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
     /// <summary>
     /// Runs once from Start. After one second it swaps a1 out for a2.
     /// </summary>
     IEnumerator SwapA1ForA2()
    {
        yield return new WaitForSeconds(1f);
        a1.SetActive(false);
        a2.SetActive(true);
    }
}
