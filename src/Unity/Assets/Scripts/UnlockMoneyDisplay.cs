/*
 * Lists unlock costs briefly. Each frame it checks the CornUnlock flags, appends the cached price
 * as a "-price" line for each flag that is set, clears that flag, and wipes the text after two
 * seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlockMoneyDisplay : MonoBehaviour
{
    public CornUnlock unlock;
    public Text text;

    private float TimeCount;

    private string CornPrice;
    private string PotatoPrice;
    private string CarrotPrice;
    private string PumpkinPrice;

    void Start()
    {
        // Prices are captured once as strings, so later changes to the CornUnlock prices are not
        // shown.
        CornPrice = unlock.CornPrice.ToString();
        PotatoPrice = unlock.PotatoPrice.ToString();
        CarrotPrice = unlock.CarrotPrice.ToString();
        PumpkinPrice = unlock.PumpkinPrice.ToString();


        text.text = "";
    }

    void Update()
    {
        TimeCount += Time.deltaTime;

        if (TimeCount>2)
        {
            text.text = "";
            TimeCount=0;
        }

        if (unlock.CornUnlocked)
        {
            text.text += "-" + CornPrice + "\n";
            // Resetting the flag makes each unlock print one line only.
            unlock.CornUnlocked = false;
        }

        if(unlock.PotatoUnlocked)
        {
            text.text += "-" + PotatoPrice + "\n";
            unlock.PotatoUnlocked = false;
        }

        if (unlock.CarrotUnlocked)
        {
            text.text += "-" + CarrotPrice + "\n";
            unlock.CarrotUnlocked = false;
        }

        if (unlock.PumpkinUnlocked)
        {
            text.text += "-" + PumpkinPrice + "\n";
            unlock.PumpkinUnlocked = false;
        }
    }
}
