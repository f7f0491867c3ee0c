/*
 * Handles the pause menu, the guide screen, quitting, loading the MainMenu scene and growth speed.
 * Escape toggles pause only while both shop panels are hidden; while a shop panel is open, it
 * closes both panels instead. Time2x and TimeReset scale the Growth times and the WinParcel tree
 * time down and up by a factor of 50.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TimeController : MonoBehaviour
{
    public GameObject Pause;
    public GameObject guide;

    public GameObject shop;
    public GameObject shop1;

    public PlayerShopController shopController;
    public WinParcel Win;
    public Growth Gtime;

    /// <summary>
    /// Counts the Escape presses that toggle pause: an odd count pauses and an even count resumes.
    /// Return zeroes it, so after resuming from a menu button the next Escape pauses again.
    /// </summary>
    private int counter;

    void Start()
    {
    }

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            //Checks if the shop is open
            if (!shop.activeSelf && !shop1.activeSelf)
            {
                counter++;

                if (counter%2==0)
                {
                    Return();
                    counter=0;
                }
                else
                {
                    TimePause();
                }
            }
        }

        // When a shop is open, the pause block above was skipped, so an Escape that closes a shop
        // leaves counter unchanged in that frame.
        if (Input.GetKeyDown(KeyCode.Escape) && shop.activeSelf)
        {
            shopController.CloseShop();
            shopController.CloseShop2();
        }
        else if(Input.GetKeyDown(KeyCode.Escape) && shop1.activeSelf)
        {
            shopController.CloseShop2();
            shopController.CloseShop();
        }

    }

    public void Time2x()
    {
        // Must be paired with TimeReset; two calls in a row divide each time by 2500.
        Gtime.WheatTime = Gtime.WheatTime / 50;
        Gtime.CornTime = Gtime.CornTime / 50;
        Gtime.PotatoTime = Gtime.PotatoTime / 50;
        Gtime.CarrotTime = Gtime.CarrotTime / 50;
        Gtime.PumpkinTime = Gtime.PumpkinTime / 50;
        Gtime.TomatoTime = Gtime.TomatoTime / 50;

        Win.timeToGrowTree = Win.timeToGrowTree / 50;
    }

    public void TimeReset()
    {
        Gtime.WheatTime = Gtime.WheatTime * 50;
        Gtime.CornTime = Gtime.CornTime * 50;
        Gtime.PotatoTime = Gtime.PotatoTime * 50;
        Gtime.CarrotTime = Gtime.CarrotTime * 50;
        Gtime.PumpkinTime = Gtime.PumpkinTime * 50;
        Gtime.TomatoTime = Gtime.TomatoTime * 50;

        Win.timeToGrowTree = Win.timeToGrowTree * 50;
    }

    public void TimePause()
    {
        Time.timeScale = 0;
        Pause.SetActive(true);
    }

    public void Exit()
    {
        Application.Quit();
    }

    public void Return()
    {
        Time.timeScale= 1;
        Pause.SetActive(false);
        counter = 0;
    }

    public void Enterguide()
    {
        guide.SetActive(true);
        Pause.SetActive(false);
    }

    public void ExitGuide()
    {
        guide.SetActive(false);
        Pause.SetActive(true);
    }

    public void MainMenu()
    {
        SceneManager.LoadScene("MainMenu");
    }


}
