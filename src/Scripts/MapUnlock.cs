/*
 * Sells a fixed chain of map unlocks: stairs, bridge, fence, second bridge, then second fence.
 * Each purchase checks money and, after the stairs, the previous step's flag. It then hides a
 * blocker object or turns off a blocking collider, deducts the price, enables the next button and
 * multiplies TimeDisplayer's tax bill by 1.7.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapUnlock : MonoBehaviour
{
    public TimeDisplayer Tax;
    public BoxCollider2D Bridge;
    public GameObject Fence;
    public BoxCollider2D Bridge2;
    public GameObject Stairs;
    public GameObject Fence2;

    public Button BridgeU;
    public Button FenceU;
    public Button Bridge2U;
    public Button Fence2U;
    public Button StairsU;

    public bool StairsUnlocked = false;
    public bool BridgeUnlocked = false;
    public bool FenceUnlocked = false;
    public bool Bridge2Unlocked = false;

    /// <summary>
    /// The default of 0 makes the first unlock free unless the Inspector sets a price; the check
    /// below then passes even with zero money.
    /// </summary>
    public int StairsPrice = 0;
    public int BridgePrice;
    public int FencePrice;
    public int Bridge2Price;
    public int Fence2Price;

    public MoneyBehaviour currency;
    public void UnlockStairs()
    {
        if (currency.money >= StairsPrice)
        {
            Stairs.SetActive(false);
            StairsU.interactable = false;
            BridgeU.interactable = true;
            currency.money -= StairsPrice;
            StairsUnlocked = true;
            // Each unlock compounds the bill: after all five, it is 1.7^5 ≈ 14.2 times its value
            // before the first.
            Tax.TaxBill *= 1.7f;
        }
    }
    public void UnlockBridge()
    {
        if (currency.money >= BridgePrice && StairsUnlocked == true)
        {
            // Only the collider is switched off; the GameObject stays active.
            Bridge.enabled = false;
            BridgeU.interactable = false;
            FenceU.interactable = true;
            currency.money -= BridgePrice;
            BridgeUnlocked = true;
            Tax.TaxBill *= 1.7f;
        }
    }

    public void UnlockFence()
    {
        if (currency.money >= FencePrice && BridgeUnlocked == true)
        {
            Fence.SetActive(false);
            FenceU.interactable = false;
            Bridge2U.interactable = true;
            currency.money -= FencePrice;
            FenceUnlocked = true;
            Tax.TaxBill *= 1.7f;
        }
    }

    public void UnlockBridge2()
    {
        if (currency.money >= Bridge2Price && FenceUnlocked == true)
        {
            Bridge2.enabled = false;
            Bridge2U.interactable = false;
            Fence2U.interactable = true;
            currency.money -= Bridge2Price;
            Bridge2Unlocked = true;
            Tax.TaxBill *= 1.7f;
        }
    }

    public void UnlockFence2()
    {
        if (currency.money >= Fence2Price && Bridge2Unlocked == true)
        {
            // UnlockBridge2 already disabled this collider, and it must succeed before this branch
            // can run.
            Bridge2.enabled = false;
            Fence2.SetActive(false);
            Fence2U.interactable = false;
            currency.money -= Fence2Price;
            Tax.TaxBill *= 1.7f;
        }
    }
}
