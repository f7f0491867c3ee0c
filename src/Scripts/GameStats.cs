/*
 * Hides the stats panel on start, then each frame copies the public seed counters into padded
 * labels and advances a play clock kept as separate seconds, minutes and hours floats.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameStats : MonoBehaviour
{
    /// <summary>
    /// Starts at 1, so the clock shows one second on the first frame.
    /// </summary>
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
        TotalS = "                You have used: " + totalseeds.ToString() + " seeds";
        TotalSeedsUsed.text = TotalS;

        SuccessS = "     You successfully planted: " + SuccessfullSeeds.ToString() + " seeds";
        SuccessfullyPlantedSeeds.text = SuccessS;

        FailS = "          You failed planting: " + FailSeeds.ToString() + " seeds";
        FailedSeeds.text = FailS;

        DieS = "                   Died seeds: " + DieSeeds.ToString();
        DiedSeeds.text = DieS;

        DoubleS = "The amount of doubles you got: " + DoubleSeeds.ToString();
        DoubledSeeds.text = DoubleS;

        seconds += Time.deltaTime;
        // Rollover sets seconds to 0 instead of subtracting 60, so that frame's fraction past 60
        // is dropped; for example, 60.02 becomes 0.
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



        // Hours and minutes get no zero padding, so 1 h 5 min 3 s reads "1: 5: 3".
        PlayT = "    You have been playing for: " + ((int)hours).ToString() + ": " + ((int)minutes).ToString() + ": " + ((int)seconds).ToString();
        PlayedTime.text = PlayT;
    }
}
