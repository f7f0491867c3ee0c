using UnityEngine;

public class ParcelsLock : MonoBehaviour
{
    public MoneyBehaviour money;
    public GameObject locker;
    public int price;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void BuyLand()
    {
        if(money.money >= price)
        {
            locker.SetActive(false);
            money.money -= price;
        }
    }
}
