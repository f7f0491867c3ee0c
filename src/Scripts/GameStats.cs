using UnityEngine;
using UnityEngine.UI;

public class GameStats : MonoBehaviour
{
    private float seconds = 1;
    public Text TotalSeedsUsed;
    public Text SuccessfullyPlantedSeeds;
    public Text FailedSeeds;
    public Text DiedSeeds;
    public Text DoubledSeeds;
    public Text PlayedTime;
    public GameObject StatsScene;

    string TotalS;
    string SuccessS;
    string FailS;
    string DieS;
    string DoubleS;
    string ExtraMoneyS;
    string PlayT;

    public int totalseeds;
    public int SuccessfullSeeds;
    public int FailSeeds;
    public int DieSeeds;
    public int DoubleSeeds;

    private float minutes;
    private float hours;

    void Start()
    {
        StatsScene.SetActive(false);
    }

    void Update()
    {
        totalseeds.ToString();
        TotalS = "                You have used: " + totalseeds.ToString() + " seeds";
        TotalSeedsUsed.text = TotalS;

        SuccessfullSeeds.ToString();
        SuccessS = "     You successfully planted: " + SuccessfullSeeds.ToString() + " seeds";
        SuccessfullyPlantedSeeds.text = SuccessS;

        FailSeeds.ToString();
        FailS = "          You failed planting: " + FailSeeds.ToString() + " seeds";
        FailedSeeds.text = FailS;

        DieSeeds.ToString();
        DieS = "                   Died seeds: " + DieSeeds.ToString();
        DiedSeeds.text = DieS;

        DoubleSeeds.ToString();
        DoubleS = "The amount of doubles you got: " + DoubleSeeds.ToString();
        DoubledSeeds.text = DoubleS;

        seconds += Time.deltaTime;
        if (seconds >= 60)
        {
            seconds = 0;
            minutes++;

        }
        if (minutes >= 60)
        {
            minutes = 0;
            hours++;

        }



        seconds.ToString();
        minutes.ToString();
        hours.ToString();
        PlayT = "    You have been playing for: " + ((int)hours).ToString() + ": " + ((int)minutes).ToString() + ": " + ((int)seconds).ToString();
        PlayedTime.text = PlayT;
    }
}
