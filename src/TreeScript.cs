/*
 * Each tree gives 5 wood to the WoodCounter per hit while the mouse button is held and something
 * is in its trigger, at most one hit every 0.25 seconds. After 8 hits the sprite is hidden, and 20
 * seconds later it reappears with 8 hits again.
 */
using UnityEngine;

public class TreeScript : MonoBehaviour
{
    bool choppable;
    int hitsRemaining = 8;
    float lastHitTime;
    WoodCounter woodCounter;
    Renderer treeRenderer;
    float timeHarvested;
    // Start is called before the first frame update
    void Start()
    {
        woodCounter = GameObject.FindGameObjectWithTag("WoodCounter").GetComponent<WoodCounter>();
        treeRenderer = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // A hidden renderer marks a felled tree, and FixedUpdate ignores input until it is shown
        // again.
        if (!treeRenderer.enabled && Time.time - timeHarvested > 20f)
        {
            treeRenderer.enabled = true;
            hitsRemaining = 8;
        }   
    }

    void FixedUpdate()
    {
        if (treeRenderer.enabled && 
            Input.GetKey(KeyCode.Mouse0) && 
                choppable && 
                    Time.time - lastHitTime > 0.25)
        {
            hitsRemaining -= 1;
            woodCounter.AddWood(5);

            //if tree falls
            if(hitsRemaining == 0)
            {
                // Always hides the sprite, since this branch needs the renderer enabled.
                treeRenderer.enabled = !treeRenderer.enabled;
                timeHarvested = Time.time;
            }

            lastHitTime = Time.time;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Any collider sets this, not only the player.
        choppable = true;
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        choppable = false;
    }
}
