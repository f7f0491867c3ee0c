/*
 * Tracks which of six seed types the player has selected, shows one highlight image for it, and
 * rolls whether a planting attempt succeeds. VegetableBehaviour reads VegetableSelected on click
 * and calls the matching roll, which updates GameStats counters. On a failed roll, it briefly
 * shows the Fail object.
 */
using UnityEngine;
using UnityEngine.UI;

public class SeedsBehaviour : MonoBehaviour
{
	public Text WheatSeeds, CornSeeds, PotatoSeeds, CarrotSeeds, PumpkinSeeds;
	public PlayerController Player;
	public InventoryBehaviour inventory;
	public GameStats stats;
	float RandomNumber;
	public Transform LandPos;
	public bool planted;
	public int WheatChance = 5, CornChance = 7, PotatoChance = 4, CarrotChance = 6, PumpkinChance = 1, TomatoChance = 1;
	public int VegetableSelected;
	public Image WheatSelector, CornSelector, PotatoSelector, CarrotSelector, PumpkinSelector, TomatoSelector;
	private float timer;

	public GameObject Fail;

	private void Start()
	{
		// A value of 0 is below the range 1 to 6, so the wrap in Update turns it into 6 (tomato)
		// on the first frame.
		VegetableSelected = 0;
	}

	// You can select the seeds using the mouse's wheel or pressing the numbers on the keyword from 1-6.
	private void Update()
	{
		// Each frame with any scroll movement moves the selection by exactly one, however far the
		// wheel turned.
		if (Input.GetAxis("Mouse ScrollWheel") > 0f) // scroll-up
		{
			VegetableSelected++;
		}

		else if (Input.GetAxis("Mouse ScrollWheel") < 0f) // scroll-down
		{
			VegetableSelected--;
		}

		// Wraps the selection so that scrolling past 6 returns to 1 and scrolling below 1 goes to
		// 6.
		if (VegetableSelected > 6)
		{
			VegetableSelected = 1;
		}
		else if (VegetableSelected < 1)
		{
			VegetableSelected = 6;
		}

		// Number keys run after the wrap and override any scroll in the same frame.
		if (Input.GetKeyDown(KeyCode.Alpha1))
		{
			VegetableSelected = 1;
		}
		else if (Input.GetKeyDown(KeyCode.Alpha2))
		{
			VegetableSelected = 2;
		}
		else if (Input.GetKeyDown(KeyCode.Alpha3))
		{
			VegetableSelected = 3;
		}
		else if (Input.GetKeyDown(KeyCode.Alpha4))
		{
			VegetableSelected = 4;
		}
		else if (Input.GetKeyDown(KeyCode.Alpha5))
		{
			VegetableSelected = 5;
		}
		else if (Input.GetKeyDown(KeyCode.Alpha6))
		{
			VegetableSelected = 6;
		}

		// Exactly one selector image is enabled for any value from 1 to 6.
		if (VegetableSelected == 1) // image turns true or false >, it changes depending on what is selected. 
		{
			WheatSelector.enabled = true;
			CornSelector.enabled = false;
			PotatoSelector.enabled = false;
			CarrotSelector.enabled = false;
			PumpkinSelector.enabled = false;
			TomatoSelector.enabled = false;
		}
		else if (VegetableSelected == 2)
		{
			WheatSelector.enabled = false;
			CornSelector.enabled = true;
			PotatoSelector.enabled = false;
			CarrotSelector.enabled = false;
			PumpkinSelector.enabled = false;
			TomatoSelector.enabled = false;
		}
		else if (VegetableSelected == 3)
		{
			WheatSelector.enabled = false;
			CornSelector.enabled = false;
			PotatoSelector.enabled = true;
			CarrotSelector.enabled = false;
			PumpkinSelector.enabled = false;
			TomatoSelector.enabled = false;
		}
		else if (VegetableSelected == 4)
		{
			WheatSelector.enabled = false;
			CornSelector.enabled = false;
			PotatoSelector.enabled = false;
			CarrotSelector.enabled = true;
			PumpkinSelector.enabled = false;
			TomatoSelector.enabled = false;
		}
		else if (VegetableSelected == 5)
		{
			WheatSelector.enabled = false;
			CornSelector.enabled = false;
			PotatoSelector.enabled = false;
			CarrotSelector.enabled = false;
			PumpkinSelector.enabled = true;
			TomatoSelector.enabled = false;
		}
		else if (VegetableSelected == 6)
		{
			WheatSelector.enabled = false;
			CornSelector.enabled = false;
			PotatoSelector.enabled = false;
			CarrotSelector.enabled = false;
			PumpkinSelector.enabled = false;
			TomatoSelector.enabled = true;
		}
	}
	public bool Wheat()
	{
		// Integer arguments give a whole number from 0 to 9. With WheatChance 5, values 0 to 5
		// succeed, which is 6 of 10 (60%).
		RandomNumber = Random.Range(0, 10);
		if (RandomNumber <= WheatChance)
		{
			stats.SuccessfullSeeds++;
			Debug.Log(RandomNumber);
			return true;
		}
		else
		{
			stats.FailSeeds++;
			FailSign();
			// On a miss, a failure is counted, the fail sign is flashed, and the planted field is
			// returned.
			return planted;
		}

	}

	public bool Corn()
	{
		RandomNumber = Random.Range(0, 10);
		// With the default CornChance of 7, eight of ten rolls (80%) succeed.
		if (RandomNumber <= CornChance)
		{
			stats.SuccessfullSeeds++;
			return true;
		}
		else
		{
			stats.FailSeeds++;
			FailSign();
			return planted;
		}
	}

	public bool Potato()
	{
		RandomNumber = Random.Range(0, 10);
		if (RandomNumber <= PotatoChance)
		{
			stats.SuccessfullSeeds++;
			return true;
		}
		else
		{
			stats.FailSeeds++;
			FailSign();
			return planted;
		}
	}
	public bool Carrot()
	{
		RandomNumber = Random.Range(0, 10);
		if (RandomNumber <= CarrotChance)
		{
			stats.SuccessfullSeeds++;
			return true;
		}
		else
		{
			stats.FailSeeds++;
			FailSign();
			return planted;
		}
	}

	public bool Pumpkin()
	{
		RandomNumber = Random.Range(0, 10);
		// With the default PumpkinChance of 1, only 0 and 1 succeed (20%). TomatoChance has the
		// same default.
		if (RandomNumber <= PumpkinChance)
		{
			stats.SuccessfullSeeds++;
			return true;
		}
		else
		{
			stats.FailSeeds++;
			FailSign();
			return planted;
		}
	}

	public bool Tomato()
	{
		RandomNumber = Random.Range(0,10);
		if (RandomNumber <= TomatoChance)
		{
			stats.SuccessfullSeeds++;
			return true;
		}
		else
		{
			stats.FailSeeds++;
			FailSign();
			return planted;
		}
	}

	
	private void FailSign()
	{
		Fail.SetActive(true);
		// The hide is scheduled by method name, so renaming off breaks it.
		Invoke("off", 0.75f);
	}

	private void off()
	{
		Fail.SetActive(false);
	}

}
