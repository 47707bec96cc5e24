using UnityEngine;
using UnityEngine.UI;

public class StockpileScript : MonoBehaviour
{
    Fire fire;
    int count;
    Text stockpileText;
    // Start is called before the first frame update
    void Start()
    {
        fire = GameObject.FindGameObjectWithTag("Fire").GetComponent<Fire>();
        stockpileText = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshes the label only when the fire's pile differs from the last shown value.
        if(count != fire.woodStockPile)
        {
            count = fire.woodStockPile;
            stockpileText.text = $"StockPile: {count}";
        }
    }
}
