/*
 * Shows a short-lived log of balance changes. Each frame it compares the current money with the
 * last seen value, appends the difference as a signed line, and wipes the text every four seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class SubsMoneyDisplay : MonoBehaviour
{
    public Text IncomeDisplay;

    public MoneyBehaviour income;

    private float GlobalTime;
    private int moneyHere;

    void Start()
    {
        IncomeDisplay.text = "";
        moneyHere = income.money;
    }

    void Update()
    {
        if (income.money > moneyHere)
        {
            // Color applies to the whole Text, so earlier lines take the color of the latest
            // change; for example, money going from 100 to 120 appends "+20" in green.
            IncomeDisplay.color = Color.green;
            IncomeDisplay.text += ("+" + (income.money - moneyHere).ToString() + "\n");
            moneyHere = income.money;
        }
        else if (income.money < moneyHere)
        {
            IncomeDisplay.color = Color.red;
            IncomeDisplay.text += ("-" + (moneyHere - income.money).ToString() + "\n");
            moneyHere = income.money;
        }

        //Timer For income display
        GlobalTime += Time.deltaTime;
        
        if (GlobalTime > 4)
        {
            IncomeDisplay.text = "";
            GlobalTime = 0;
        }
    }
}
