/*
 * Drives the player's car and a racing minigame. Before the race, the car's Rigidbody2D and the
 * carPos body move at speed together, with carPos snapped to the car's x, unless stay holds both
 * still. stayEnd ends the stop and, when game is set, starts the race: carPos then loses a little
 * speed each frame and gains force from each W or joystick button 0 press, while the car keeps
 * moving at speed. lose freezes both bodies and hides the prompt button. Other methods open or
 * close three doors, trigger the active text objects, release the enemy car and reload the scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class carPlayer : MonoBehaviour
{
    public Animator door1;
    public Animator door2;
    public Animator door3;
    public GameObject button;
    private Animator buttonAnim;
    private bool connected = false;
    /// <summary>
    /// Filled in Start by looking up objects by name; index 5 is not looked up there, yet say still
    /// reads every entry, including 5.
    /// </summary>
    public ffff[] text = new ffff[26];
    public enemyCar enemy;
    public float speed;

    public Animator anim;
    private Rigidbody2D rb;
    public bool uprav = false;
    public bool stay = false;
    public bool game = false;
    private bool gameStarted = false;
    public Rigidbody2D carPos;
    public float posGame;
    public bool lose = false;
    // Start is called before the first frame update
    void Start()
    {
        buttonAnim = button.GetComponent<Animator>();
        anim = gameObject.GetComponent<Animator>();
        rb = gameObject.GetComponent<Rigidbody2D>();
        for (int i = 0; i < text.Length; i++)
        {
            if (i != 5)
            {
                // Each lookup expects an object named like "Text (3)" that carries an ffff
                // component, with the name built from the loop index.
                text[i] = GameObject.Find("Text ("+i+")").GetComponent<ffff>();
            }
        }
        posGame = carPos.transform.position.x;
    }

    // Update is called once per frame
    void Update()
    {
        // connected follows whether the first joystick name is non-empty; when no joysticks are
        // listed it keeps its last value.
        if (Input.GetJoystickNames().Length != 0)
        {
            if (Input.GetJoystickNames()[0].Length > 0)
            {
                connected = true;
            }
            else
            {
                connected = false;
            }
        }
        if (lose)
        {
            rb.velocity = new Vector2(0, 0);
            carPos.velocity = new Vector2(0, 0);
            button.gameObject.active = false;
        }
        if (gameStarted==false && lose==false)
        {
            if (stay==false)
            {
                rb.velocity = new Vector2(speed, rb.velocity.y);
                carPos.velocity = new Vector2(speed, rb.velocity.y);
                carPos.gameObject.transform.position = new Vector2(transform.position.x, carPos.gameObject.transform.position.y);
            }
            else
            {
                rb.velocity = new Vector2(0, 0);
                carPos.velocity = new Vector2(0, 0);
            }
        }
        if (gameStarted==true && lose == false)
        {
            if (carPos.velocity.x > 0)
            { 
                // Velocity drops by 0.00225 per frame while it is positive, so at 60 frames per
                // second carPos loses about 0.135 units per second each second, and presses must
                // keep pushing it ahead.
                carPos.velocity = new Vector2(carPos.velocity.x - 0.00225f, carPos.velocity.y);
            }
            rb.velocity = new Vector2(speed, rb.velocity.y);
        }
        if (gameStarted==true)
        {
            if (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.Joystick1Button0))
            {
                if (lose == false)
                {
                    carPos.AddForce(Vector2.right*25);
                }
            }
        }
    }
    public void say()
    {
        for (int i = 0; i < text.Length; i++)
        {
            if (text[i].gameObject.active)
            {
                text[i].trigger = true;
            }
        }
    }
    public void enemyGo()
    {
        enemy.go = true;
    }
    public void stayEnd()
    {
        // carPos gets speed here before the game check, so it starts the race moving with the car.
        carPos.velocity = new Vector2(speed, rb.velocity.y);
        stay = false;
        if (game)
        {
            carPos.velocity = new Vector2(speed, rb.velocity.y);
            gameStarted = true;
            button.gameObject.active = true;
            // The prompt shows pressA when a gamepad was seen and prss otherwise.
            if (connected)
            {
                buttonAnim.Play("pressA");
            }
            else
            {
                buttonAnim.Play("prss");
            }
        }
    }
    public void openDoor()
    {
        door1.Play("open");
        door2.Play("open");
        door3.Play("open");
    }
    public void close()
    {
        door1.Play("close");
        door2.Play("close");
        door3.Play("close");
    }
    public void restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
