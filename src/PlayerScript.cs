/*
 * Moves the player with arrow or A/D keys, flipping the sprite on key press and pushing the
 * Rigidbody2D each physics step. With no horizontal key held, horizontal speed is cut to ±1.
 * Holding the left mouse button feeds the fire while inside a trigger named "Fire"; otherwise it
 * drives the Chopping animation flag.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour
{
    Rigidbody2D player;
    float maxHorizontalSpeed = 10;

    int groundLayerMask;
    SpriteRenderer spriteRenderer;
    bool canStockpile;
    Fire fire;
    Animator animator;

    // Start is called before the first frame update
    void Start()
    {
        player = gameObject.GetComponent<Rigidbody2D>();
        groundLayerMask = LayerMask.GetMask("Ground");
        spriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        fire = GameObject.FindGameObjectWithTag("Fire").GetComponent<Fire>();
        animator = gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.A))
        {
            spriteRenderer.flipX = true;
        }else if (Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.D))
        {
            spriteRenderer.flipX = false;
        }
    }

    void FixedUpdate()
    {
        if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
        {
            // Once |velocity.x| exceeds 10 no horizontal force is added, though speed is not
            // reduced; otherwise the axis value (-1 to 1) is scaled by 3, so full right gives a
            // force of 3.
            float xspeed = player.velocity.x > maxHorizontalSpeed || player.velocity.x < -maxHorizontalSpeed ? 0 : Input.GetAxis("Horizontal") * 3;

            // Upward force of 20 is added only while touching the Ground layer and pushing
            // sideways, so no lift is applied while over the speed cap.
            float yspeed = (player.IsTouchingLayers(groundLayerMask) && xspeed != 0) ? 20 : 0;
            Vector2 speed = new Vector2(xspeed, yspeed);

            player.AddForce(speed);
        } else
        {
            if (!Input.GetKey(KeyCode.LeftArrow) && !Input.GetKey(KeyCode.RightArrow) && !Input.GetKey(KeyCode.A) && !Input.GetKey(KeyCode.D))
            {
                // For example, velocity.x of 4.5 becomes 1 and -0.5 is left as is; vertical
                // velocity is kept.
                if (player.velocity.x > 1 || player.velocity.x < -1)
                {
                    Vector2 newVelocity = new Vector2((player.velocity.x > 0) ? 1 : -1, player.velocity.y);
                    player.velocity = newVelocity;
                }
            }
        }

        // At the fire, AddToStockPile runs every physics step the button is held, and the Chopping
        // flag keeps its last value.
        if (Input.GetKey(KeyCode.Mouse0) && canStockpile)
        {
            fire.AddToStockPile();
        }else if (Input.GetKey(KeyCode.Mouse0))
        {
            animator.SetBool("Chopping",true);
        }else
        {
            animator.SetBool("Chopping", false);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.name == "Fire")
        {
            canStockpile = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.name == "Fire")
        {
            canStockpile = false;
        }
    }
}
