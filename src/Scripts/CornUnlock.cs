/*
 * Unlocks crops for money in a fixed chain: corn, potato, carrot, pumpkin, tomato. Each unlock
 * checks funds against its price and requires the previous crop's button to be interactable. It
 * then deducts the price, enables the crop's button, disables its own unlock button, enables the
 * next unlock button and multiplies the tax bill by 1.7. After all five unlocks the bill is about
 * 14.2 times its starting value (1.7^5).
 */
using UnityEngine;
using UnityEngine.UI;

public class CornUnlock : MonoBehaviour
{
    public TimeDisplayer Tax;
    /// <summary>
    /// Crop buttons; their interactable state is what the next unlock checks as its prerequisite.
    /// </summary>
    public Button Corn;
    public Button Potato;
    public Button Carrot;
    public Button Pumpkin;
    public Button Tomato;

    /// <summary>
    /// Unlock buttons; each is enabled by the previous unlock and disabled by its own.
    /// </summary>
    public Button CornU;
    public Button PotatoU;
    public Button CarrotU;
    public Button PumpkinU;
    public Button TomatoU;

    public int CornPrice = 100;
    public int PotatoPrice = 1000;
    public int CarrotPrice = 5000;
    public int PumpkinPrice = 10000;
    public int TomatoPrice = 10000;

    /// <summary>
    /// Set when the matching unlock succeeds; not read in this class.
    /// </summary>
    public bool CornUnlocked = false;
    public bool PotatoUnlocked = false;
    public bool CarrotUnlocked = false;
    public bool PumpkinUnlocked = false;
    public bool TomatoUnlocked = false;

    public MoneyBehaviour currency;
    public void UnlockCorn()
    {
        // Corn has no prerequisite; with CornPrice 100, exactly 100 money is enough and leaves 0.
        if (currency.money >= CornPrice)
        {
            Corn.interactable = true;
            CornU.interactable = false;
            PotatoU.interactable = true;
            currency.money -= CornPrice;
            CornUnlocked = true;
            Tax.TaxBill *= 1.7f;
        }
    }

    public void UnlockPotato()
    {
        if (currency.money >= PotatoPrice &&  Corn.interactable == true)
        {
            Potato.interactable = true;
            PotatoU.interactable = false;
            CarrotU.interactable = true;
            currency.money -= PotatoPrice;
            PotatoUnlocked = true;
            Tax.TaxBill *= 1.7f;
        }
    }

    public void UnlockCarrot()
    {
        if (currency.money >= CarrotPrice & Potato.interactable == true)
        {
            Carrot.interactable = true;
            CarrotU.interactable = false;
            PumpkinU.interactable = true;
            currency.money -= CarrotPrice;
            CarrotUnlocked = true;
            Tax.TaxBill *= 1.7f;
        }
    }

    public void UnlockPumpkin()
    {
        if (currency.money >= PumpkinPrice && Carrot.interactable == true)
        {
            Pumpkin.interactable = true;
            PumpkinU.interactable = false;
            currency.money -= PumpkinPrice;
            PumpkinUnlocked = true;
            TomatoU.interactable = true;
            Tax.TaxBill *= 1.7f;
        }
    }

    public void UnlockTomato()
    {
        if (currency.money >= TomatoPrice && Pumpkin.interactable == true)
        {
            Tomato.interactable = true;
            TomatoU.interactable = false;
            currency.money -= TomatoPrice;
            TomatoUnlocked = true;
            Tax.TaxBill *= 1.7f;
        }
    }
}
