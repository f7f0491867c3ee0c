/*
 * Each frame counts Land objects whose AutoVegetables growth is 2, shows "X<count>" and resets the
 * count; this loop only ever sets Grown true.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoArrowInfo : MonoBehaviour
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
        foreach (GameObject land in Land)
        {
            AutoVegetables growStage = land.GetComponent<AutoVegetables>();
            if (growStage.growth == 2)
            {
                count = count + 1;
                if (count > 0) { Grown = true; }
                else { Grown = false; }
            }
         }

        text.text = "X" + count.ToString();
        count = 0;
    }
}
