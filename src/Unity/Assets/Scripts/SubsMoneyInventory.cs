/*
 * Logs balance changes like a money display, but gains go to IncomeDisplay and losses to
 * SubsDisplay, and both are cleared together every 2.5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class SubsMoneyInventory : MonoBehaviour
{
    public Text IncomeDisplay;
    public Text SubsDisplay;
    public MoneyBehaviour income;

    /// <summary>
    /// GlobalTime adds scaled frame time, so it stops while Time.timeScale is 0 and the lines stay
    /// on screen during a pause.
    /// </summary>
    private float GlobalTime;
    private int moneyHere;

    void Start()
    {
        IncomeDisplay.text = "";
        SubsDisplay.text = "";
        moneyHere = income.money;
    }

    void Update()
    {
        
        if (income.money > moneyHere)
        {
            IncomeDisplay.color = Color.green;
            IncomeDisplay.text += ("+" + (income.money - moneyHere).ToString() + "\n");
            moneyHere = income.money;
        }
        else if (income.money < moneyHere)
        {
            SubsDisplay.color = Color.red;
            SubsDisplay.text += ("-" + (moneyHere - income.money).ToString() + "\n");
            moneyHere = income.money;
        }

        //Timer For income display
        GlobalTime += Time.deltaTime;

        if (GlobalTime > 2.5f)
        {
            IncomeDisplay.text = "";
            SubsDisplay.text = "";
            GlobalTime = 0;
        }
    }
}
