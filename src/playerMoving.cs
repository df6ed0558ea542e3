using UnityEngine;

public class playerMoving : MonoBehaviour
{
    public bool go;
    public Transform pos;
    public float speed;
    
    private Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if(go){
            // Moves at most speed units per second and stops exactly on the target; the Vector2
            // result sets z to zero.
            transform.position=Vector2.MoveTowards(transform.position,pos.position,Time.deltaTime*speed);
        }
    }
    public void MoveTargetToMouse(){
        pos.transform.position=Camera.main.ScreenToWorldPoint(Input.mousePosition);
        
    }
}
