/*
 * Writes six seed counts to their UI texts every frame, then clamps each count into the range 0 to
 * 99. The counts are public fields, and this component only displays and bounds them.
 */
using UnityEngine.UI;
using UnityEngine;

public class InventoryBehaviour : MonoBehaviour
{
    public Text WheatSeeds;
    public Text CornSeeds;
    public Text PotatoSeeds;
    public Text CarrotSeeds;
    public Text PumpkinSeeds;
    public Text TomatoSeeds;

    public SeedsBehaviour numofWheatSeeds;
    public PlayerShopController BoughtSeeds;

    public int WheatSeedsHere;
    public int CornSeedsHere;
    public int PotatoSeedsHere;
    public int CarrotSeedsHere;
    public int PumpkinSeedsHere;
    public int TomatoSeedsHere;

    void Start()
    {
        
    }

    void Update()
    {
 
        // Texts are set before the clamp, so a count pushed out of range shows unclamped for one
        // frame and is corrected on the next.
        WheatSeeds.text = WheatSeedsHere.ToString();
        
        CornSeeds.text = CornSeedsHere.ToString();
        
        PotatoSeeds.text = PotatoSeedsHere.ToString();
        
        CarrotSeeds.text = CarrotSeedsHere.ToString();
        
        PumpkinSeeds.text = PumpkinSeedsHere.ToString();

        TomatoSeeds.text = TomatoSeedsHere.ToString();
        //Negative inventory counter fixer
        if (WheatSeedsHere < 0){WheatSeedsHere = 0;}
        if (CornSeedsHere < 0){CornSeedsHere = 0;}
        if (PotatoSeedsHere < 0){PotatoSeedsHere = 0;}
        if (CarrotSeedsHere < 0){CarrotSeedsHere = 0;}
        if (PumpkinSeedsHere < 0) { PumpkinSeedsHere = 0; }
        if (TomatoSeedsHere < 0) { TomatoSeedsHere = 0; }

        // Upper bound: a count of 105 becomes 99, just as -3 became 0 in the checks above.
        if (WheatSeedsHere > 99) { WheatSeedsHere = 99; }
        if (CornSeedsHere > 99) { CornSeedsHere = 99; }
        if (PotatoSeedsHere > 99) { PotatoSeedsHere = 99; }
        if (CarrotSeedsHere > 99) { CarrotSeedsHere = 99; }
        if (PumpkinSeedsHere > 99) { PumpkinSeedsHere = 99; }
        if (TomatoSeedsHere > 99) { TomatoSeedsHere = 99; }
    }
}
