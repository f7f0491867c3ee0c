using UnityEngine;
using UnityEngine.UI;

public class TimeDisplayer : MonoBehaviour
{
    public Text timeDisplay;
    public MoneyBehaviour money;
    public LoseScreenController Lose;

    public float TaxBill;
    private string textDisplay;

    private string tax;
    public Text taxDisplay;

    //Total minutes given to the player to build the farm
    public float minutes;
    private float Rminutes;

    /// <summary>
    /// Starts at one second, so the first whole minute is taken off within a second of starting.
    /// </summary>
    private float secondtime = 1f;

    //Used to change the colour only once per round
    private bool AlChanged;


    void Start()
    {
        Rminutes = minutes;
    }


    void Update()
    {
        secondtime -= 1 * Time.deltaTime;

        //If the game is at last 1 second left and minutes are 0, start a minute again
        if (secondtime < 1f && minutes == 0)
        {
            // Subtracting one at once and setting secondtime to 60 makes the new round last
            // exactly Rminutes minutes.
            minutes = Rminutes;
            minutes--;
            secondtime = 60;

            timeDisplay.color = Color.white;

            AlChanged = false;

            // The check uses the full bill but only its whole part is deducted, so 12.7 charges
            // 12.
            if (money.money >= TaxBill)
            {
                money.money -= (int)TaxBill;
            }
            else
            {
                Lose.lose = true;
            }
        }

        //Reset back to 60 seconds minus the minute (Minutes are time 60 based)
        if (secondtime <= 0)
        {
            minutes--;
            secondtime = 60;
        }

        //If the minutes are 0 change color to yellow to show the player there is little time left to build
        if (minutes == 0 && !AlChanged)
        {
            timeDisplay.color = Color.yellow;
            AlChanged = true;
        }

        //Display Text
        if (minutes > 9 && secondtime >= 10)
        {
            textDisplay = ((int)minutes).ToString() + ":" + ((int)secondtime).ToString();
            timeDisplay.text = textDisplay;

        }
        else if (minutes <= 9 && secondtime >= 10)
        {
            textDisplay = "0" + ((int)minutes).ToString() + ":" + ((int)secondtime).ToString();
            timeDisplay.text = textDisplay;
        }
        else if (minutes > 9 && secondtime < 10)
        {
            textDisplay = ((int)minutes).ToString() + ":0" + ((int)secondtime).ToString();
            timeDisplay.text = textDisplay;
        }
        else
        {
            textDisplay = "0" + ((int)minutes).ToString() + ":0" + ((int)secondtime).ToString();
            timeDisplay.text = textDisplay;
        }

        //Display subdollars for taxes

        taxDisplay.text = "(" + ((int)TaxBill).ToString() + ")";
    }
}
