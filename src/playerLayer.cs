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
    /// lower (in the project's layer order, kept within its first and last layer); equal heights
    /// keep the current layer.
    /// </summary>
    void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "npc")
        {
            SortingLayer[] layers = SortingLayer.layers;
            int npcLayer = System.Array.FindIndex(layers, layer => layer.id == collision.GetComponent<SpriteRenderer>().sortingLayerID);
            if (transform.position.y > collision.transform.position.y)
            {
                spr.sortingLayerID = layers[Mathf.Clamp(npcLayer + 1, 0, layers.Length - 1)].id;
            }
            if (transform.position.y < collision.transform.position.y)
            {
                spr.sortingLayerID = layers[Mathf.Clamp(npcLayer - 1, 0, layers.Length - 1)].id;
            }
        }
    }
}
