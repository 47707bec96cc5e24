/*
 * Burns the wood pile down by one unit about once a second and hides the fire sprite at zero;
 * AddToStockPile empties the WoodCounter into the pile and shows the sprite again.
 */
using UnityEngine;

public class Fire : MonoBehaviour
{
    public int woodStockPile;
    float lastUpdateTime;

    WoodCounter woodCounter;
    StockpileScript stockpile;
    SpriteRenderer fireRenderer;
    // Start is called before the first frame update
    void Start()
    {
        woodCounter = GameObject.FindGameObjectWithTag("WoodCounter").GetComponent<WoodCounter>();
        fireRenderer = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if(woodStockPile > 0 && Time.time - lastUpdateTime > 1.0)
        {
            woodStockPile--;
            lastUpdateTime = Time.time;
        }
        else if(woodStockPile == 0)
        {
            fireRenderer.enabled = false;
        }
    }

    public void AddToStockPile ()
    {
        woodStockPile += woodCounter.TakeWood();
        // If the counter held no wood, the pile stays at 0 and the next Update hides the sprite
        // again.
        fireRenderer.enabled = true;
    }
}
