/*
 * Lets the player choose one crop for eight AutoVegetables lands to plant automatically. Clicking
 * the planter within 3 units opens a panel. Picking a crop sets one crop flag, swaps the planter
 * sprite and closes the panel, while Stop clears every flag. Each frame Update calls all six Auto
 * methods, and only the one whose flag is set acts. That method calls the matching plant method on
 * all eight lands, and each land skips itself while already planted, so an emptied land is
 * replanted on the next frame it can afford it.
 */
using UnityEngine;

public class AutoPlanterBehaviour : MonoBehaviour
{
    public SpriteRenderer SetSprite;
    public Sprite BTomato;
    public Sprite BPumpkin;
    public Sprite BCarrot;
    public Sprite BPotato;
    public Sprite BCorn;
    public Sprite BWheat;
    public Sprite BDefault;

    public AutoVegetables Land1;
    public AutoVegetables Land2;
    public AutoVegetables Land3;
    public AutoVegetables Land4;
    public AutoVegetables Land5;
    public AutoVegetables Land6;
    public AutoVegetables Land7;
    public AutoVegetables Land8;

    public GameObject Autoplanter;
    public Transform PlayerPos;
    /// <summary>
    /// At most one of these flags is true at a time, since every selection method sets one and
    /// clears the other five.
    /// </summary>
    bool Wheat;
    bool Corn;
    bool Potato;
    bool Carrot;
    bool Pumpkin;
    bool Tomato;
    float distance;

    void Start()
    {
        // Overwrites any renderer assigned in the inspector with the one on this object.
        SetSprite = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // OnMouseDown reads this value from the latest Update rather than measuring afresh.
        distance = Vector3.Distance(PlayerPos.position, transform.position);

        AutoWheat();
        AutoCorn();
        AutoPotato();
        AutoCarrot();
        AutoPumpkin();
        AutoTomato();
    }

    public void OnMouseDown()
    {
        if (distance <= 3f)
        {
            OpenAutoInfo();
        }
    }

    public void OpenAutoInfo()
    {
        Autoplanter.SetActive(true);
    }

    public void CloseAutoInfo()
    {
        Autoplanter.SetActive(false);
    }

    /// <summary>
    /// Selecting a crop that is already chosen only closes the panel. Lands already growing another
    /// crop keep it until harvested, because the plant methods act only on empty lands.
    /// </summary>
    public void WheatTrue()
    {
        Wheat = true;
        Corn = false;
        Potato = false;
        Carrot = false;
        Pumpkin = false;
        Tomato = false;
        SetSprite.sprite = BWheat;
        CloseAutoInfo();
    }

    public void CornTrue()
    {
        Corn = true;
        Wheat = false;
        Potato = false;
        Carrot = false;
        Pumpkin = false;
        Tomato = false;
        SetSprite.sprite = BCorn;
        CloseAutoInfo();
    }

    public void PotatoTrue()
    {
        Potato = true;
        Wheat = false;
        Corn = false;
        Carrot = false;
        Pumpkin = false;
        Tomato = false;
        SetSprite.sprite = BPotato;
        CloseAutoInfo();
    }

    public void CarrotTrue()
    {
        Carrot = true;
        Wheat = false;
        Corn = false;
        Potato = false;
        Pumpkin = false;
        Tomato = false;
        SetSprite.sprite = BCarrot;
        CloseAutoInfo();
    }

    public void PumpkinTrue()
    {
        Pumpkin = true;
        Wheat = false;
        Corn = false;
        Potato = false;
        Carrot = false;
        Tomato = false;
        SetSprite.sprite = BPumpkin;
        CloseAutoInfo();
    }

    public void TomatoTrue()
    {
        Pumpkin = false;
        Wheat = false;
        Corn = false;
        Potato = false;
        Carrot = false;
        Tomato = true;
        SetSprite.sprite = BTomato;
        CloseAutoInfo();
    }

    /// <summary>
    /// Stops new planting only; crops already in the ground keep growing on their own lands.
    /// </summary>
    public void Stop()
    {
        Wheat = false;
        Corn = false;
        Potato = false;
        Carrot = false;
        Pumpkin = false;
        Tomato = false;
        SetSprite.sprite = BDefault;
        CloseAutoInfo();
    }

    /// <summary>
    /// Runs every frame while selected. Each land's PlantWheat checks its own isPlanted flag and
    /// money, so calls on busy lands do nothing.
    /// </summary>
    void AutoWheat()
    {
        if (Wheat)
        {
            Land1.PlantWheat();
            Land2.PlantWheat();
            Land3.PlantWheat();
            Land4.PlantWheat();
            Land5.PlantWheat();
            Land6.PlantWheat();
            Land7.PlantWheat();
            Land8.PlantWheat();
        }
    }

    void AutoCorn()
    {
        if (Corn)
        {
            Land1.PlantCorn();
            Land2.PlantCorn();
            Land3.PlantCorn();
            Land4.PlantCorn();
            Land5.PlantCorn();
            Land6.PlantCorn();
            Land7.PlantCorn();
            Land8.PlantCorn();
        }
    }

    void AutoPotato()
    {
        if (Potato)
        {
            Land1.PlantPotato();
            Land2.PlantPotato();
            Land3.PlantPotato();
            Land4.PlantPotato();
            Land5.PlantPotato();
            Land6.PlantPotato();
            Land7.PlantPotato();
            Land8.PlantPotato();
        }
    }

    void AutoCarrot()
    {
        if (Carrot)
        {
            Land1.PlantCarrot();
            Land2.PlantCarrot();
            Land3.PlantCarrot();
            Land4.PlantCarrot();
            Land5.PlantCarrot();
            Land6.PlantCarrot();
            Land7.PlantCarrot();
            Land8.PlantCarrot();
        }
    }

    void AutoPumpkin()
    {
        if (Pumpkin)
        {
            Land1.PlantPumpkin();
            Land2.PlantPumpkin();
            Land3.PlantPumpkin();
            Land4.PlantPumpkin();
            Land5.PlantPumpkin();
            Land6.PlantPumpkin();
            Land7.PlantPumpkin();
            Land8.PlantPumpkin();
        }
    }

    void AutoTomato()
    {
        if (Tomato)
        {
            Land1.PlantTomato();
            Land2.PlantTomato();
            Land3.PlantTomato();
            Land4.PlantTomato();
            Land5.PlantTomato();
            Land6.PlantTomato();
            Land7.PlantTomato();
            Land8.PlantTomato();
        }
    }
}
