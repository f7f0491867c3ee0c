/*
 * Clicking this object's collider opens the AutoParcel panel, and Buy purchases the parcel once
 * money reaches Lock.price.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

//AVTOMATURI
public class BuyButton_A : MonoBehaviour
{
    public MoneyBehaviour money;
    public ParcelsLock Lock;
    public GameObject AutoParcel;
    void Start()
    {

    }

    void Update()
    {

    }

    private void OnMouseDown()
    {
        OpenInfo2();
    }

    public void OpenInfo2()
    {
        AutoParcel.SetActive(true);
    }

    public void Buy()
    {
        if (money.money >= Lock.price)
        {
            Lock.BuyLand();
            // Destroy takes effect at the end of the frame, so the panel is still hidden on the
            // next line.
            Destroy(gameObject);
            AutoParcel.SetActive(false);
        }
    }

    public void CloseInfo2()
    {
        AutoParcel.SetActive(false);
    }
}
