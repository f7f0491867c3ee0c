using UnityEngine;

public class LandSpriteSetter : MonoBehaviour {
	public SpriteRenderer SetSprite;
	public VegetableBehaviour Plant;
	public int NFG=1, BMP=1; // Extras
	public MoneyBehaviour money;
	public GameStats stats;
	public GameObject Player, Inventory;

	public bool NormalP = true;
	public float k = 5f;

	public Sprite DefaultLand;
	public Sprite Wheat0, Wheat1, Wheat2;
	public Sprite Corn0, Corn1, Corn2;
	public Sprite Potato0, Potato1, Potato2;
	public Sprite Carrot0, Carrot1, Carrot2;
	public Sprite Pumpkin0,Pumpkin1,Pumpkin2;
	public Sprite Tomato0, Tomato1, Tomato2;

	public int i;
	private int RandomNumber;
	public bool read;

	void Update () {
		SetSprite = GetComponent<SpriteRenderer>();

	}

	public void Default() // Builds back the land if the player harvested with no problem what so ever the vegetable.
	{
		SetSprite.sprite = DefaultLand;
		if (NormalP)
		{
		allFalse();}
		i=0;
	}
	
	private void allFalse()
	{
		Plant.isPlanted = false;
		Plant.wheat = false;
		Plant.corn = false;
		Plant.potato = false;
		Plant.carrot = false;
		Plant.pumpkin = false;
		Plant.tomato = false;
	}

	// If the player acquire the chemistry prize, the multiplier for the money will be three times the usual.
	public void isBMP()
	{
		if (BMP == 2)
		{
			Player.GetComponent<MoneyBehaviour>().multiplier = 3;
		}
		else
		{
			Player.GetComponent<MoneyBehaviour>().multiplier = 1;
		}
	}

	public void GrowWheat(int growth) // it depends on what you take from the plot.
	{
		// When planting the wheat. 
		if (growth == 0 && i != 1 && i != 2 && i != 3)
		{
			SetSprite.sprite = Wheat0;
			i = 1;
		}
		//When the wheat is less than half growing
		if (growth == 1 && i != 2 && i != 3)
		{
			SetSprite.sprite = Wheat1;
			i = 2;
		}
		//Using the prizes, there will be new possibilities using already made functions as an option.
		if (NFG == 2 || BMP == 2)
		{
			RandomNumber = Random.Range(0, 100);
		}
		// Without prizes, the plot simply becomes fully grown.
		if (growth == 2 && i != 3 && NFG == 1 && BMP == 1)
		{
			SetSprite.sprite = Wheat2;
			i = 3;
		}
		//With a prize, there is a 50% chance that the plot becomes fully grown.
		if (growth == 2 && i != 3 && (NFG == 2 || BMP == 2) && RandomNumber <= 50)
		{
			SetSprite.sprite = Wheat2;
			i = 3;
		}
		//Otherwise the vegetable dies and the plot is reset.
		if (growth == 2 && i != 3 && (NFG == 2 || BMP == 2) && RandomNumber > 50)
		{
			Plant.growth = -1;
			Plant.time = 0;
			Default();
			stats.DieSeeds++;
		}
	}

	// The rest of functions does the same as wheat. One thing that changes is the use of cornCount vegetables
	// because there is vegetables that might only does the specific work if there was a corn taken before. like Tomatoes. 
	public void GrowCorn(int growth)
	{
		if (growth == 0 && i != 1 && i != 2 && i != 3)
		{
			SetSprite.sprite = Corn0;
			i = 1;
		}
		if (growth == 1 && i != 2 && i != 3)
		{
			SetSprite.sprite = Corn1;
			i = 2;
		}
		if (NFG == 2 || BMP == 2)
		{
			RandomNumber = Random.Range(0, 100);
		}
		if (growth == 2 && i != 3 && NFG == 1 && BMP == 1)
		{
			SetSprite.sprite = Corn2;
			i = 3;
		}
		if (growth == 2 && i != 3 && (NFG == 2 || BMP == 2) && RandomNumber <= 50)
		{
			SetSprite.sprite = Corn2;
			i = 3;
		}
		if (growth == 2 && i != 3 && (NFG == 2 || BMP == 2) && RandomNumber > 50)
		{
			Plant.time = 0;
			Plant.growth = -1;
			Default();
			stats.DieSeeds++;
		}
	}

	public void GrowPotato(int growth)
	{
		if (growth == 0 && i != 1 && i != 2 && i != 3)
		{
			SetSprite.sprite = Potato0;
			i = 1;
		}
		if (growth == 1 && i != 2 && i != 3)
		{
			SetSprite.sprite = Potato1;
			i = 2;
		}
		if (NFG == 2 || BMP == 2)
		{
			if (Plant.cornCount == 0)
			{
				RandomNumber = Random.Range(0, 100);
			}
			else
			{
				RandomNumber = 0;
			}
		}
		if (growth == 2 && i != 3 && NFG == 1 && BMP == 1)
		{
			SetSprite.sprite = Potato2;
			i = 3;
		}
		if (growth == 2 && i != 3 && (NFG == 2 || BMP == 2) && RandomNumber <= 50)
		{
			SetSprite.sprite = Potato2;
			i = 3;
		}
		if (growth == 2 && i != 3 && (NFG == 2 || BMP == 2) && RandomNumber > 50)
		{
			Plant.growth = -1;
			Plant.time = 0;
			Default();
			stats.DieSeeds++;
		}
	}

	public void GrowCarrot(int growth)
	{
		if (growth == 0 && i != 1 && i != 2 && i != 3)
		{
			SetSprite.sprite = Carrot0;
			i = 1;
		}
		if (growth == 1 && i != 2 && i != 3)
		{
			SetSprite.sprite = Carrot1;
			i = 2;
		}
		if (NFG == 2 || BMP == 2)
		{
			RandomNumber = Random.Range(0, 100);
		}
		if (growth == 2 && i != 3 && NFG == 1 && BMP == 1)
		{
			SetSprite.sprite = Carrot2;
			i = 3;
		}
		
		if (growth == 2 && i != 3 && (NFG == 2 || BMP == 2) && RandomNumber <= 50)
		{
			SetSprite.sprite = Carrot2;
			i = 3;
		}
		if (growth == 2 && i != 3 && (NFG == 2 || BMP == 2) && RandomNumber > 50)
		{
			Debug.Log("Hola");
			Plant.growth = -1;
			Plant.time = 0;
			Default();
			stats.DieSeeds++;
		}
	}

	public void GrowPumpkin(int growth)
	{
		if (growth == 0 && i != 1 && i != 2 && i != 3)
		{
			SetSprite.sprite = Pumpkin0;
			i = 1;
		}
		if (growth == 1 && i != 2 && i != 3)
		{
			SetSprite.sprite = Pumpkin1;
			i = 2;
		}
		if (NFG == 2 || BMP == 2)
		{
			RandomNumber = Random.Range(0, 100);
		}
		if (growth == 2 && i != 3 && NFG == 1 && BMP == 1)
		{
			SetSprite.sprite = Pumpkin2;
			i = 3;
		}
		
		if (growth == 2 && i != 3 && (NFG == 2 || BMP == 2) && RandomNumber <= 50)
		{
			SetSprite.sprite = Pumpkin2;
			i = 3;
		}
		if (growth == 2 && i != 3 && (NFG == 2 || BMP == 2) && RandomNumber > 50)
		{
			Debug.Log("Hola");
			Plant.growth = -1;
			Plant.time = 0;
			Default();
			stats.DieSeeds++;
		}
	}

	public void GrowTomato(int growth)
	{
		if (growth == 0 && i != 1 && i != 2 && i != 3)
		{
			SetSprite.sprite = Tomato0;
			i = 1;
		}
		if (growth == 1 && i != 2 && i != 3)
		{
			SetSprite.sprite = Tomato1;
			i = 2;
		}
		if (NFG == 2 || BMP == 2)
		{	if(Plant.tomatoCount != 0)
			{
				RandomNumber = 0;
			}
			else
			{
				RandomNumber = Random.Range(0, 100);
			}
		}
		if (growth == 2 && i != 3 && NFG == 1 && BMP == 1)
		{
			SetSprite.sprite = Tomato2;
			i = 3;
		}
		if (growth == 2 && i != 3 && (NFG == 2 || BMP == 2) && RandomNumber <= 50)
		{
			SetSprite.sprite = Tomato2;
			i = 3;
		}
		if (growth == 2 && i != 3 && (NFG == 2 || BMP == 2) && RandomNumber > 50)
		{
			Debug.Log("Hola");
			Plant.growth = -1;
			Plant.time = 0;
			Default();
			stats.DieSeeds++;
		}
	}
}
