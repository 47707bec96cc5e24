using UnityEngine;
using UnityEngine.UI;

public class WoodCounter : MonoBehaviour
{
    Text woodCountDisplay;
    public int woodCount;
    /// <summary>
    /// Changes only set this flag, so the label is rebuilt once in the next Update rather than per
    /// call.
    /// </summary>
    bool countChanged;
    // Start is called before the first frame update
    void Start()
    {
        woodCountDisplay = gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        if (countChanged)
        {
            woodCountDisplay.text = $"Wood: {woodCount}";
            countChanged = false;
        }
    }

    public int TakeWood()
    {
        int take = woodCount;
        countChanged = true;
        woodCount = 0;
        return take;
    }

    public void AddWood(int wood)
    {
        woodCount += wood;
        countChanged = true;
    }
}
