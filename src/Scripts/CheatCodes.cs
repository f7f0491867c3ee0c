/*
 * Adds 25000 to the shared money each time cheatCode is called.
 */
using UnityEngine;

public class CheatCodes : MonoBehaviour
{
    public MoneyBehaviour money;
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void cheatCode()
    {
        money.money += 25000;
    }
}
