/*
 * Each frame counts Land objects whose VegetableBehaviour growth is 2, shows "X<count>", and sets
 * Grown true when at least one qualifies.
 */
using UnityEngine;
using UnityEngine.UI;

public class ArrowInfo : MonoBehaviour
{
    public GameObject[] Land;
    public int count;
    public Text text;
    public bool Grown;


    void Start()
    {
        
    }

    void Update()
    {
        foreach (GameObject land in Land) {
            VegetableBehaviour growStage = land.GetComponent<VegetableBehaviour>();
            if (growStage.growth == 2)
            {
                count = count + 1;
                if (count > 0) {Grown = true;}
                
            }
            else if(count == 0){ Grown=false;}
        }

        text.text = "X" + count.ToString();
        // Reset so the next frame recounts from zero.
        count = 0;
    }
}
