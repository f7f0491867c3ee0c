/*
 * Grows and harvests one crop on a single land for the auto planter. A plant method spends money
 * and a seed, marks the land planted and sets one crop flag. Update then advances a timer and
 * moves growth from 0 to 1 at half the crop's time from Growth, and to 2 at the full time,
 * updating the land's sprite. harvest pays out and either empties the land or, for corn and
 * tomato, rewinds it to the half-grown stage for another crop. The isPlanted flag gates both
 * planting and growth.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoVegetables : MonoBehaviour
{
    public float TimeToGrow;
    public float TimeElapsed;
    public int growing;
    public LandSpriteSetter Land;
    public SeedsBehaviour Seeds;
    public PlayerShopController shop;
    /// <summary>
    /// money is read for the affordability checks in the plant methods, while Money receives the
    /// harvest income, and the two can point to different objects.
    /// </summary>
    public MoneyBehaviour money;
    public GameObject plantedseed;
    public GameStats stats;
    float distance;
    public Transform PlayerPos;
    /// <summary>
    /// Seconds of growth accumulated since planting, scaled by multiplayer; harvest resets it.
    /// </summary>
    public float time;
    public float fullGrown = 15f;
    /// <summary>
    /// -1 means empty, 0 planted, 1 half grown and 2 ready to harvest.
    /// </summary>
    public int growth = -1;
    public float tomatoTime;
    int count;
    public bool planted;
    public bool isPlanted;
    public MoneyBehaviour Money;
    public InventoryBehaviour inventory;
    public bool wheat;
    public bool corn;
    public bool potato;
    public bool carrot;
    public bool pumpkin;
    public bool tomato;
    public bool earnWheat;
    public bool earnCorn;
    public bool earnPotato;
    public bool earnCarrot;
    public bool earnPumpkin;
    /// <summary>
    /// Scales both growth thresholds; harvest sets it back to 1.
    /// </summary>
    public float TimeReduce = 1f;
    /// <summary>
    /// Multiplies the per-frame time increment. With 3, a crop whose time is 30 seconds reaches
    /// stage 2 after 10 seconds of play.
    /// </summary>
    public int multiplayer = 1;

    /// <summary>
    /// Count harvests of the current corn or tomato planting, and decide when the land is emptied.
    /// </summary>
    int tomatoCount;
    int cornCount;
    public bool NeighbourPlant;
    public Growth ttGrow;

    // Start is called before the first frame update
    void Start()
    {
        Land.NormalP = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Distance to the player from this frame, used by OnMouseDown for the 2.5-unit click
        // range.
        distance = Vector3.Distance(PlayerPos.position, transform.position);

        if (isPlanted)
        {
            if (wheat)
            {
                // The timer advances only while below the crop's full time, so it stops within one
                // frame's step of that value. The thresholds below multiply by TimeReduce, but
                // this cap does not. Grow times are read every frame, so a Reduce10 or Reduce20 on
                // Growth also speeds up a crop already in the ground.
                if (time < ttGrow.UpdateTimetoGrowWheat())
                {
                    time += multiplayer * Time.deltaTime;
                }
                // With WheatTime 20 and TimeReduce 1, growth becomes 1 once time reaches 10 and 2
                // at 20. From then on both blocks run each frame, ending on stage 2, so the sprite
                // setter is called every frame with the current stage.
                if (time >= ttGrow.UpdateTimetoGrowWheat() / 2f * TimeReduce)
                {
                    growth = 1;
                    Land.GrowWheat(growth);
                }
                if (time >= ttGrow.UpdateTimetoGrowWheat() * TimeReduce)
                {
                    growth = 2;
                    Land.GrowWheat(growth);
                }
            }
            // Only one crop flag is true per planting, so at most one of these six blocks runs.
            if (corn)
            {               
                if (time < ttGrow.UpdateTimetoGrowCorn())
                {
                    time += multiplayer * Time.deltaTime;
                }
                if (time >= ttGrow.UpdateTimetoGrowCorn() / 2f * TimeReduce)
                {
                    growth = 1;
                    Land.GrowCorn(growth);
                }
                if (time >= ttGrow.UpdateTimetoGrowCorn() * TimeReduce)
                {
                    growth = 2;
                    Land.GrowCorn(growth);
                }
            }
            if (potato)
            {
                if (time < ttGrow.UpdateTimetoGrowPotato())
                {
                    time += multiplayer * Time.deltaTime;
                }
                if (time >= ttGrow.UpdateTimetoGrowPotato() / 2f * TimeReduce)
                {
                    growth = 1;
                    Land.GrowPotato(growth);
                }
                if (time >= ttGrow.UpdateTimetoGrowPotato() * TimeReduce)
                {
                    growth = 2;
                    Land.GrowPotato(growth);
                }
            }
            if (carrot)
            {
                if (time < ttGrow.UpdateTimetoGrowCarrot())
                {
                    time += multiplayer * Time.deltaTime;
                }
                if (time >= ttGrow.UpdateTimetoGrowCarrot() / 2f * TimeReduce)
                {
                    growth = 1;
                    Land.GrowCarrot(growth);
                }
                if (time >= ttGrow.UpdateTimetoGrowCarrot() * TimeReduce)
                {
                    growth = 2;
                    Land.GrowCarrot(growth);
                }
            }
            if (pumpkin)
            {
                if (time < ttGrow.UpdateTimetoGrowPumpkin())
                {
                    time += multiplayer * Time.deltaTime;
                }
                if (time >= ttGrow.UpdateTimetoGrowPumpkin() / 2f * TimeReduce)
                {
                    growth = 1;
                    Land.GrowPumpkin(growth);
                }
                if (time >= ttGrow.UpdateTimetoGrowPumpkin() * TimeReduce)
                {
                    growth = 2;
                    Land.GrowPumpkin(growth);
                }
            }
            if (tomato)
            {
                if (time < ttGrow.UpdateTimetoGrowTomato())
                {
                    time += multiplayer * Time.deltaTime;
                }
                if (time >= ttGrow.UpdateTimetoGrowTomato() / 2f * TimeReduce)
                {
                    growth = 1;
                    Land.GrowTomato(growth);
                }            
                if (time >= ttGrow.UpdateTimetoGrowTomato() * TimeReduce)
                {
                    growth = 2;
                    Land.GrowTomato(growth);
                }
            }
    }
    } 

    public void PlantWheat()
    {
        // Requires eight times the seed price before buying one. The seed counter, shop purchase
        // and inventory decrement all happen once this check passes, whatever Seeds.Wheat returns.
        // Only a true result starts growth at stage 0.
        if (!isPlanted && money.money >= shop.WheatPrice*8)
        {
            stats.totalseeds++;
            isPlanted = Seeds.Wheat();
            shop.BuyWheat();
            inventory.WheatSeedsHere--;

            if (isPlanted == true)
            {
                growth = 0;
                wheat = true;
                Land.GrowWheat(growth);
            }
        }
    }

    public void PlantCorn()
    {
        // Same steps as PlantWheat for corn, which harvest can collect twice before the land
        // empties.
        if (!isPlanted && money.money >= shop.CornPrice*8)
        {
            stats.totalseeds++;
            isPlanted = Seeds.Corn();
            shop.BuyCorn();

            inventory.CornSeedsHere--;
            if(isPlanted == true)
            {
                growth = 0;
                corn = true;
                Land.GrowCorn(growth);
            }
        }
    }

    public void PlantPotato()
    {
        if (!isPlanted && money.money >= shop.PotatoPrice*8)
        {
            stats.totalseeds++;
            isPlanted = Seeds.Potato();
            shop.BuyPotato();
            inventory.PotatoSeedsHere--;
            if (isPlanted == true)
            {
                growth = 0;
                potato = true;
                Land.GrowPotato(growth);
            }
        }
    }

    public void PlantCarrot()
    {
        if (!isPlanted && money.money >= shop.CarrotPrice*8)
        {
            stats.totalseeds++;
            isPlanted = Seeds.Carrot();
            shop.BuyCarrot();
            inventory.CarrotSeedsHere--;

            if (isPlanted == true)
            {
                growth = 0;
                carrot = true;
                Land.GrowCarrot(growth);
            }
        }
    }

    public void PlantPumpkin()
    {
        if (!isPlanted && money.money >= shop.PumpkinPrice*8)
        {
            stats.totalseeds++;
            isPlanted = Seeds.Pumpkin();
            shop.BuyPumpkin();
            inventory.PumpkinSeedsHere--;

            if (isPlanted == true)
            {
                growth = 0;
                pumpkin = true;
                Land.GrowPumpkin(growth);
            }
        }
    }

    public void PlantTomato()
    {
        // Tomato plantings give four harvests before the land empties.
        if (!isPlanted && money.money >= shop.TomatoPrice*8 )
        {
            stats.totalseeds++;
            isPlanted = Seeds.Tomato();
            shop.BuyTomato();

            inventory.TomatoSeedsHere--;
            if (isPlanted == true)
            {
                growth = 0;
                tomato = true;
                Land.GrowTomato(growth);
            }
        }
    }

    public void OnMouseDown()
    {
        // Needs a ready crop, the player within 2.5 units and a planted land.
        if (growth == 2 && distance <= 2.5f && isPlanted)
        {
            harvest();
        }
    }

    public void harvest()
    {
        // growth, time and TimeReduce are reset before the crop branches, so each branch starts
        // from an empty state, and the regrowing crops overwrite time afterwards.
        Land.isBMP();
        growth = -1;
        time = 0f;
        TimeReduce = 1f;

        if (wheat)
        {
            Money.WheatIncomes();
            isPlanted = false;
            wheat = false;

            Land.Default();
        }

        // Corn regrows from the half-grown stage: time is set to half the corn time, so Update
        // restores growth 1 on the next frame. cornCount reaches 2 on the second harvest, which
        // passes the greater-than-1 test and empties the land.
        if (corn == true)
        {
            Money.CornIncomes();
            cornCount++;
            time = ttGrow.UpdateTimetoGrowCorn() / 2f;
            Land.GrowCorn(1);
            Land.i = 1;
            if (cornCount > 1)
            {
                time = 0f;
                cornCount = 0;
                isPlanted = false;
                corn = false;

                Land.Default();
            }

        }

        if (potato)
        {
            Money.PotatoIncomes();
            isPlanted = false;
            potato = false;

            Land.Default();
        }

        if (carrot)
        {
            Money.CarrotIncomes();
            isPlanted = false;
            carrot = false;

            Land.Default();
        }

        if (pumpkin)
        {
            Money.PumpkinIncomes();
            isPlanted = false;
            pumpkin = false;

            Land.Default();
        }

        // Tomato works like corn but ends after the fourth harvest, when tomatoCount becomes 4 and
        // exceeds 3. The first three harvests leave the land at half growth.
        if (tomato)
        {
            Money.TomatoIncomes();
            tomatoCount++;
            Land.GrowTomato(1);
            Land.i = 1;
            time = ttGrow.UpdateTimetoGrowTomato() / 2f;
            if (tomatoCount > 3)
            {
                time = 0f;
                isPlanted = false;
                growth = -1;
                tomato = false;
                tomatoCount = 0;
                Land.Default();
            }
        }
    }
}
