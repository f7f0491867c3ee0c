/*
 * Loads the WinScreen scene once money reaches 20000; no money is deducted.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UpgradeButton : MonoBehaviour
{
    public MoneyBehaviour money;
    public void WinGame()
    {
        if(money.money >= 20000)
        {
            SceneManager.LoadScene("WinScreen");
        }
    }
}
