/*
 * Button handlers for the main menu that start the game scene, quit, and show or hide the guide
 * and credits panels.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenuController : MonoBehaviour
{
    public GameObject GuideText;
    public GameObject credits;
    public void PlayButton()
    {
        // A lose screen leaves timeScale at 0, so it is reset before the game scene loads.
        Time.timeScale = 1;
        SceneManager.LoadScene("SampleScene");
    }

    public void ExitButton()
    {
        Application.Quit();
    }

    public void Guide()
    {
        GuideText.SetActive(true);
    }

    public void Exitguide()
    {
        GuideText.SetActive(false);
    }

    public void Credits()
    {
        credits.SetActive(true);
    }

    public void ExitCredits()
    {
        credits.SetActive(false);
    }
}
