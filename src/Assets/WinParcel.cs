/*
 * Runs the final tree plot. Once both unlock conditions hold and the player clicks within 5 units,
 * a seed is planted. It changes sprite at the start, at half of timeToGrowTree (30 seconds by
 * default) and at the full time. Clicking after it has fully grown sets the win flag.
 */
using UnityEngine;

public class WinParcel : MonoBehaviour
{
    SpriteRenderer SetSprite;
    public WinScreenController Win;
    public UnlockHouse condition1;
    public CornUnlock condition2;
    public Sprite FinalSeed0, FinalSeed1, FinalSeed2;
    bool WinPlanted, WinGrown;
    public bool seedBought;
    public float time, timeToGrowTree = 60f;
    public Transform PlayerPos;
    int state = -1;
    public TimeDisplayer Tax;
    float distance;
    
    private void Update()
    {
        SetSprite = GetComponent<SpriteRenderer>();
        distance = Vector3.Distance(PlayerPos.position, transform.position);

      
        

        if (WinPlanted)
        {
            time += Time.deltaTime;
            // The state steps 0 to 3 make each sprite change happen only once. A click sets state
            // 0, and the next frame moves it to 1.
            if (state == 0)
            {
                SetSprite.sprite = FinalSeed0;
                state = 1;

            }
            if (time >= timeToGrowTree / 2 && state == 1)
            {
                SetSprite.sprite = FinalSeed1;
                state = 2;
            }
            if (time >= timeToGrowTree && state == 2)
            {
                SetSprite.sprite = FinalSeed2;
                state = 3; 
                WinGrown = true;
            }
        }
    }

    public void OnMouseDown()
    {
        if (distance <= 5f)
        {
            if (condition1.Unlocked5 && condition2.TomatoUnlocked)
            {
                WinPlanted = true;
                state = 0;
                Tax.minutes = 1;

            }
        }
        // This check does not depend on distance, so any click on a grown tree wins.
        if (WinGrown)
        {
            Win.win = true;
        }
    }


}
