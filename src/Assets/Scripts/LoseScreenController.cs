/*
 * Shows the lose screen and stats panel and freezes the game while lose is true, then loads the
 * main menu when Space is pressed. Nothing in this class sets lose. GameLose is re-applied every
 * frame while the flag holds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoseScreenController : MonoBehaviour
{
    public bool lose;

    public GameObject Inventory;
    public GameObject LoseScreen;
    public GameObject StatsScene;

    // Start is called before the first frame update
    void Start()
    {
        LoseScreen.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (lose)
        {
            GameLose();
        }
        if (lose && Input.GetKeyDown(KeyCode.Space))
        {
            SceneManager.LoadScene("MainMenu");
        }
    }

    void GameLose()
    {
        LoseScreen.SetActive(true);
        StatsScene.SetActive(true);
        Inventory.SetActive(false);
        // timeScale stays at 0 through the scene load, and MainMenuController.PlayButton restores
        // it to 1.
        Time.timeScale = 0f;
    }
}
