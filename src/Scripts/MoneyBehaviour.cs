using UnityEngine.UI;
using UnityEngine;

public class MoneyBehaviour : MonoBehaviour
{
    public GameStats stats;

    //we have so much of either text, all to fix annoying control panel scene issues on resume
    public Text text;
    public Text text2;
    public Text text3;

    public int money;

    public int WheatIn = 2;
    public int CornIn = 12;
    public int PotatoIn = 60;
    public int CarrotIn = 312;
    public int PumpkinIn = 1562;
    public int TomatoIn = 1200;

    private float RandomNumber = 0;

    public int WheatDbChance = 0;
    public int CornDbChance = 0;
    public int PotatoDbChance = 0;
    public int CarrotDbChance = 0;
    public int PumpkinDbChance = 0;
    public int TomatoDbChance = 0;

    public int multiplier = 1;
    public bool doubleM = false;
    public GameObject DoubleP; //reference to the extra money plus text gameobject

    void Update()
    {
        text.text = money.ToString();
        text2.text = money.ToString();
        text3.text = money.ToString();
    }

    public void WheatIncomes()
    {
        RandomNumber = Random.Range(0, 100);
        if (RandomNumber < WheatDbChance)
        {
            money += (WheatIn * 2) * multiplier;
            stats.DoubleSeeds += 1; //this adds an extra counter if we hit the chance, adds the doubled seeds to the stats scene
            doubleM = true;
            DoubleMSign();
        }
        else { money += WheatIn * multiplier; }
    }
    public void CornIncomes()
    {
        RandomNumber = Random.Range(0, 100);
        if (RandomNumber < CornDbChance)
        {
            money += (CornIn * 2) * multiplier;
            stats.DoubleSeeds += 1; //this adds an extra counter if we hit the chance, adds the doubled seeds to the stats scene
            doubleM = true;
            DoubleMSign();
        }
        else { money += CornIn * multiplier; }
    }
    public void PotatoIncomes()
    {
        RandomNumber = Random.Range(0, 100);
        if (RandomNumber < PotatoDbChance)
        {
            money += (PotatoIn * 2) * multiplier;
            stats.DoubleSeeds += 1; //this adds an extra counter if we hit the chance, adds the doubled seeds to the stats scene
            doubleM = true;
            DoubleMSign();
        }
        else { money += PotatoIn * multiplier; }

    }
    public void CarrotIncomes()
    {
        RandomNumber = Random.Range(0, 100);
        if (RandomNumber < CarrotDbChance)
        {
            money += (CarrotIn * 2) * multiplier;
            stats.DoubleSeeds += 1; //this adds an extra counter if we hit the chance, adds the doubled seeds to the stats scene
            doubleM = true;
            DoubleMSign();
        }
        else { money += CarrotIn * multiplier; }
    }
    public void PumpkinIncomes()
    {
        RandomNumber = Random.Range(0, 100);
        if (RandomNumber < PumpkinDbChance)
        {
            money += (PumpkinIn * 2) * multiplier;
            stats.DoubleSeeds += 1; //this adds an extra counter if we hit the chance, adds the doubled seeds to the stats scene
            doubleM = true;
            DoubleMSign();
        }
        else { money += PumpkinIn * multiplier; }
    }
    public void TomatoIncomes()
    {
        RandomNumber = Random.Range(0, 100);
        if (RandomNumber < TomatoDbChance)
        {
            money += (TomatoIn * 2) * multiplier;
            stats.DoubleSeeds += 1; //this adds an extra counter if we hit the chance, adds the doubled seeds to the stats scene
            doubleM = true;
            DoubleMSign();
        }
        else { money += TomatoIn * multiplier; }
    }

    private void DoubleMSign() //function for a signal about double money
    {
        DoubleP.SetActive(true);
        Invoke("off", 1f);
    }

    void off()
    {
        DoubleP.SetActive(false);
    }
}
