/*
 * Runs the seed shop. The B key opens the first of two shop panels, and button handlers swap or
 * close the panels or buy seeds. Each purchase checks the shared MoneyBehaviour balance against
 * that crop's price. If the balance is enough, it takes the price, adds one seed to the
 * InventoryBehaviour count and raises that crop's Bought flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerShopController : MonoBehaviour
{
    /// <summary>
    /// Shop and Shop2 are the two panels; ChangeShop and ReturnShop swap which one is active, so
    /// normally only one shows at a time.
    /// </summary>
    public GameObject Shop;
    public GameObject Shop2;
    public MoneyBehaviour Currency;
    public InventoryBehaviour inventory;

    public int WheatPrice;
    public int CornPrice;
    public int PotatoPrice;
    public int CarrotPrice;
    public int PumpkinPrice;
    public int TomatoPrice;


    /// <summary>
    /// These flags are only ever set to true here and never cleared, so each records that at least
    /// one purchase of that crop happened.
    /// </summary>
    public bool BoughtWheat;
    public bool BoughtCorn;
    public bool BoughtPotato;
    public bool BoughtCarrot;
    public bool BoughtPumpkin;
    public bool BoughtTomato;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.B))
        {
            OpenShop();
        }
    }

    public void OpenShop()
    {
        Shop.SetActive(true);
    }

    public void CloseShop()
    {
        Shop.SetActive(false);
    }

    public void CloseShop2()
    {
        Shop2.SetActive(false);
    }

    public void ChangeShop()
    {
        Shop2.SetActive(true);
        Shop.SetActive(false);
    }

    public void ReturnShop()
    {
        Shop.SetActive(true);
        Shop2.SetActive(false);
    }


    public void BuyWheat()
    {
        // An exact balance is enough: with money 10 and WheatPrice 10 the buy succeeds and leaves
        // 0, while with 9 nothing changes. The other Buy methods follow the same pattern.
        if (Currency.money >= WheatPrice)
        {
            Currency.money-= WheatPrice;
            inventory.WheatSeedsHere += 1;
            BoughtWheat=true;
        }
    }

    public void BuyCorn()
    {
        if (Currency.money >= CornPrice)
        {
            Currency.money-= CornPrice;
            inventory.CornSeedsHere += 1;
            BoughtCorn=true;
        }
    }

    public void BuyPotato()
    {
        if (Currency.money >= PotatoPrice)
        {
            Currency.money-= PotatoPrice;
            inventory.PotatoSeedsHere += 1;
            BoughtPotato=true;
        }
    }

    public void BuyCarrot()
    {
        if (Currency.money >= CarrotPrice)
        {
            Currency.money-= CarrotPrice;
            inventory.CarrotSeedsHere += 1;
            BoughtCarrot=true;
        }
    }

    public void BuyPumpkin()
    {
        if (Currency.money >= PumpkinPrice)
        {
            Currency.money-= PumpkinPrice;
            inventory.PumpkinSeedsHere += 1;
            BoughtPumpkin=true;
        }
    }

    public void BuyTomato()
    {
        if (Currency.money >= TomatoPrice)
        {
            Currency.money-= TomatoPrice;
            inventory.TomatoSeedsHere += 1;
            BoughtTomato=true;
        }
    }
}
