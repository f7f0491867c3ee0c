/*
 * Opens the NormalParcel panel on click; Buy unlocks the parcel once money exceeds this
 * component's own price.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

//NORMAL

public class BuyButton_N : MonoBehaviour
{

    public MoneyBehaviour money;
    public ParcelsLock Lock;
    public GameObject NormalParcel;
    public int price = 10;
    private void OnMouseDown()
    {
        OpenInfo1();
    }

    public void OpenInfo1()

    {
        NormalParcel.SetActive(true);
    }

    public void Buy()
    {
        // Strictly greater: with price 10, money 10 is refused and 11 is accepted.
        if (money.money > price)
        {
            Lock.BuyLand();
            Destroy(gameObject);
            NormalParcel.SetActive(false);
        }
    }

    public void CloseInfo1()
    {
        NormalParcel.SetActive(false);
    }
}
