/*
 * Holds a Post counter, reset to 1 on Start, that ffff increments.
 */
using UnityEngine;

public class Dialog : MonoBehaviour
{
    public int Post = 1;

    private void Start()
    {
        Post = 1;
    }
}
