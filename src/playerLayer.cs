using UnityEngine;

public class playerLayer : MonoBehaviour
{
    SpriteRenderer spr;        
    // Start is called before the first frame update
    void Start()
    {
        spr = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Draws one sorting layer above an npc the player is higher than on screen, one below if
    /// lower; equal heights keep the current layer.
    /// </summary>
    void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "npc")
        {
            if (transform.position.y > collision.transform.position.y)
            {
                spr.sortingLayerID = collision.GetComponent<SpriteRenderer>().sortingLayerID + 1;
            }
            if (transform.position.y < collision.transform.position.y)
            {
                spr.sortingLayerID = collision.GetComponent<SpriteRenderer>().sortingLayerID - 1;
            }
        }
    }
}
