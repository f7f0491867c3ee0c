/*
 * Sells five house upgrades as a chain: the first needs only money, and each later one also needs
 * its button to be interactable, which the previous purchase turns on. The upgrades shorten grow
 * times, cut the tax bill, raise double-money chances by 10 points and set seed chances to 10.
 * Every purchase deducts its price, and all but the tax cut multiply the tax bill by 1.7.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlockHouse : MonoBehaviour
{
    public Growth  growController;
    public SeedsBehaviour seeds;
    public TimeDisplayer Tax;

    public Button U1;
    public Button U2;
    public Button U3;
    public Button U4;
    public Button U5;

    public int Price1 = 100;
    public int Price2 = 1000;
    public int Price3 = 5000;
    public int Price4 = 10000;
    public int Price5 = 10000;

    public bool Unlocked1 = false;
    public bool Unlocked2 = false;
    public bool Unlocked3 = false;
    public bool Unlocked4 = false;
    public bool Unlocked5 = false;

    public MoneyBehaviour currency;


    public void ReduceTime10()
    {
        if (currency.money >= Price1)
        {
            // Multiplying by 0.9 cuts each crop's time by 10%; with ReduceTime20 later, the
            // combined factor is 0.72, so 10 s becomes 7.2 s.
            growController.WheatTime *= 0.9f;
            growController.CornTime *= 0.9f;
            growController.PotatoTime *= 0.9f;
            growController.CarrotTime *= 0.9f;
            growController.PumpkinTime *= 0.9f;
            growController.TomatoTime *= 0.9f;
            U1.interactable = false;
            U2.interactable = true;
            currency.money -= Price1;
            Unlocked1 = true;
            Tax.TaxBill *= 1.7f;
        }
    }
    public void ReduceTax15()
    {
        if (U2.interactable == true && currency.money >= Price2)
        {
            // Multiplies by 0.9, a 10% reduction; combined with ReduceTime10's 1.7 rise, the net
            // factor on the bill is 1.53.
            Tax.TaxBill *= 0.9f;
            U2.interactable = false;
            U3.interactable = true;
            currency.money -= Price2;
            Unlocked2 = true;
        }
    }
    public void AddChance10()
    {
        if (U3.interactable == true && currency.money >= Price3)
        {
            // MoneyBehaviour compares these against Random.Range(0, 100), an integer from 0 to 99,
            // so +10 adds ten percentage points of double income.
            currency.WheatDbChance += 10;
            currency.CornDbChance += 10;
            currency.PotatoDbChance += 10;
            currency.CarrotDbChance += 10;
            currency.PumpkinDbChance += 10;
            currency.TomatoDbChance += 10;
            U3.interactable = false;
            U4.interactable = true;
            currency.money -= Price3;
            Unlocked3 = true;
            Tax.TaxBill *= 1.7f;
        }
    }
    public void ReduceTime20()
    {
        if (U4.interactable == true && currency.money >= Price4)
        {
            growController.WheatTime *= 0.8f;
            growController.CornTime *= 0.8f;
            growController.PotatoTime *= 0.8f;
            growController.CarrotTime *= 0.8f;
            growController.PumpkinTime *= 0.8f;
            growController.TomatoTime *= 0.8f;
            U4.interactable = false;
            currency.money -= Price4;
            Unlocked4 = true;
            U5.interactable = true;
            Tax.TaxBill *= 1.7f;
        }
    }
    public void RemoveNoChance()
    {
        if (U5.interactable == true && currency.money >= Price5)
        {
            // This assigns rather than adds: each seed chance becomes exactly 10 whatever it was
            // before.
            seeds.WheatChance = 10;
            seeds.CornChance = 10;
            seeds.PotatoChance = 10;
            seeds.CarrotChance = 10;
            seeds.PumpkinChance = 10;
            seeds.TomatoChance = 10;
            U5.interactable = false;
            currency.money -= Price5;
            Unlocked5 = true;
            Tax.TaxBill *= 1.7f;
        }
    }
}
