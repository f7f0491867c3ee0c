using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WinScreenController : MonoBehaviour
{
    public bool win;

    public GameObject Inventory;
    public GameObject WinScreen;
    public GameObject StatsScene;

    // Start is called before the first frame update
    void Start()
    {
        WinScreen.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (win)
        {
            GameWin();
        }
        if (win && Input.GetKeyDown(KeyCode.Space))
        {
            Application.Quit();
        }
    }

    void GameWin()
    {
        WinScreen.SetActive(true);
        StatsScene.SetActive(true);
        Inventory.SetActive(false);
        Time.timeScale = 0f;
    }
}
