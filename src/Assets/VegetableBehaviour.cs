using UnityEngine;

// this script is in charge of the whole gameplay. Time, collisions with the player, selections of vegetables to harvest
public class VegetableBehaviour : MonoBehaviour
{

	public float TimeToGrow, TimeElapsed, fullGrown = 15f;
	public int growing, growth = -1, multiplayer = 1;
	public LandSpriteSetter Land;
	public SeedsBehaviour Seeds;
	public GameObject plantedseed;
	public GameStats stats;
	float distance;
	public Transform PlayerPos;
	public float time, TimeReduce = 1, tomatoTime;
	int count;
	public int multiplier = 1;
	public bool planted;
	public bool isPlanted;
	public MoneyBehaviour Money;
	public InventoryBehaviour inventory;

	public bool wheat, corn, potato, carrot, pumpkin, tomato;
	public bool earnWheat, earnCorn, earnPotato, earnCarrot, earnPumpkin;

	public Growth ttGrow;
	public int tomatoCount, cornCount;
	public int income;
	public bool NeighbourPlant;

	//Like the seeds, the carrots need to be managed diferent
	public void PlantCarrot()
	{
		if (inventory.CarrotSeedsHere > 0)
		{
			stats.totalseeds++;
			isPlanted = Seeds.Carrot();
			if (isPlanted)
			{
				growth = 0;
				carrot = true;
				NeighbourPlant = true;
				Land.GrowCarrot(growth);
			}
		}
		

	}
	public void Update()
	{
		distance = Vector3.Distance(PlayerPos.position, transform.position);

		

		// when the vegetable is planted, the growth begins.
		if (isPlanted)
		{

			if (wheat)
			{
				// a necesary time elapsed, is caluclated before the plant grows, 
				//there is divition in each part of the growth of the vegetables, 
				//thats why there are 3 ifs or state.
				if (time < ttGrow.UpdateTimetoGrowWheat())
				{
					// timer + the Multiplayer is needed (if the player planted multiple vegetables)
					//playing the eficiency !.
					time += multiplayer * Time.deltaTime;
				}
				if (time >= (ttGrow.UpdateTimetoGrowWheat() / 2) * TimeReduce)
				{
					//Once half time is elapsed, the second spriteGrowth is made, and the Land will calculate that growth in that moment.
					growth = 1;
					Land.GrowWheat(growth);
				}
				if (time >= ttGrow.UpdateTimetoGrowWheat() * TimeReduce)
				{
					growth = 2;
					Land.GrowWheat(growth);
				}
			}

			// The same just depending on the vegetable. This code can be considerate to be code that needs refractoring,
			// but i always wanted to make diferent functions on each one of the vegetable because is possible that one
			// might change compared to the rest.

			if (corn)
			{
				if (time < ttGrow.UpdateTimetoGrowCorn())
				{
					time += multiplayer * Time.deltaTime;
				}
				if (time >= (ttGrow.UpdateTimetoGrowCorn() / 2) * TimeReduce)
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
				if (time >= (ttGrow.UpdateTimetoGrowPotato() / 2) * TimeReduce)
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
				if (time >= (ttGrow.UpdateTimetoGrowCarrot() / 2) * TimeReduce)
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
				if (time >= (ttGrow.UpdateTimetoGrowPumpkin() / 2) * TimeReduce)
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
				if (time >= (ttGrow.UpdateTimetoGrowTomato() / 2) * TimeReduce)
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

	// When the player clicks, and the distance of the land is near...
	public void OnMouseDown()
	{
		if (distance <= 5f && !isPlanted)
		{
			//Each number represents an icon.
			if (Seeds.VegetableSelected == 1 && inventory.WheatSeedsHere > 0)
			{

				stats.totalseeds++;
				isPlanted = Seeds.Wheat(); //Uses seeds, gets the function and changes the bolean.
				inventory.WheatSeedsHere--; // and substract the seeds
				if (isPlanted)
				{
					growth = 0;
					wheat = true;
					Land.GrowWheat(growth);
				}
			}

			// Repeats the cicle sin the pumpkin and the carrot plants are a litle bit diferent.

			if (Seeds.VegetableSelected == 2 && inventory.CornSeedsHere > 0)
			{
				stats.totalseeds++;
				isPlanted = Seeds.Corn();
				inventory.CornSeedsHere--;
				if (isPlanted)
				{
					growth = 0;
					corn = true;
					Land.GrowCorn(growth);
				}
			}

			if (Seeds.VegetableSelected == 3 && inventory.PotatoSeedsHere > 0)
			{
				stats.totalseeds++;
				isPlanted = Seeds.Potato();
				inventory.PotatoSeedsHere--;
				if (isPlanted)
				{
					growth = 0;
					potato = true;
					Land.GrowPotato(growth);
				}
			}

			//Like mentioned, it has its own function.
			if (Seeds.VegetableSelected == 4 && inventory.CarrotSeedsHere > 0)
			{
				PlantCarrot();
				inventory.CarrotSeedsHere--;
			}

			if (Seeds.VegetableSelected == 5 && inventory.PumpkinSeedsHere > 0)
			{
				stats.totalseeds++;
				isPlanted = Seeds.Pumpkin();
				inventory.PumpkinSeedsHere--;
				if (isPlanted)
				{
					growth = 0;
					pumpkin = true;
					Land.GrowPumpkin(growth);
				}
			}

			if (Seeds.VegetableSelected == 6 && inventory.TomatoSeedsHere > 0)
			{
				stats.totalseeds++;
				isPlanted = Seeds.Tomato();
				inventory.TomatoSeedsHere--;
				if (isPlanted)
				{
					growth = 0;
					tomato = true;
					Land.GrowTomato(growth);
				}
			}

		} // Once the plant is fully grown... the player can harvest.
		else if (growth == 2 && distance <= 5f && isPlanted)
		{
			harvest();
		}
	}

	public void harvest()
	{
		//This function looks for the multiplier of Chemistry Lab Skill
		Land.isBMP();

		//All the booleans are restarted, so the player only can grow one vegetable per plot.
		growth = -1;
		time = 0;
		TimeReduce = 1;

		if (wheat)
		{
			Money.WheatIncomes();
			Land.Default();

		}
		wheat = false; // Some vegetables might have a Default function or not, this is because of the corn.


		if (corn) // when planted corn, the land will generate new corn after harvesting for the first time.
		{
			Money.CornIncomes();
			cornCount++;
			time = ttGrow.UpdateTimetoGrowCorn() / 2; // Starts the time in the middle of the growth
			Land.GrowCorn(1); //Gives the percentage of growth to the land.
			Land.i = 1; // i kept the corn growing when the player harvest.
			if (cornCount > 1) // once harvested 2 times the corn, restart the corn plot
			 {
				Land.Default(); //these function rest all in the land no matter the vegetable. e.g
				time = 0;
				cornCount = 0;
			}
		}

		if (potato)
		{
			Money.PotatoIncomes();
			Land.Default();

		}

		if (carrot)
		{
			Money.CarrotIncomes();
			Land.Default();
		}
		carrot = false;

		if (pumpkin)
		{
			Money.PumpkinIncomes();
			Land.Default();
		}
		pumpkin = false;

		if (tomato)
		{
			Money.TomatoIncomes();
			tomatoCount++;
			Land.GrowTomato(1);
			Land.i = 1; 
			time = ttGrow.UpdateTimetoGrowTomato() / 2; 

			if (tomatoCount > 3)
			{
				Land.Default(); 
				tomatoCount = 0;
				growth = -1;
				time = 0;
			}

		}



	}


}
