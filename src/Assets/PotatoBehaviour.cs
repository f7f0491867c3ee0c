/*
 * Lets this plot help the nearest other plot. While a potato grows here, the neighbour's
 * TimeReduce is held at 0.9, so its growth thresholds come sooner. After a carrot is planted here,
 * the neighbour may get one too.
 */
using UnityEngine;

public class PotatoBehaviour : MonoBehaviour
{
    public GameObject[] Land;
    public float distance;
    public float minDist = 2f;
    GameObject Neighbour;
    public VegetableBehaviour Vegetable;
    float timer;
    float Cooldown = 4f, RandomNumber, chance = 5f;


    public void Start()
    {
        timer = Cooldown;
        
        // Keeps the closest plot with TimeReduce above 0.9; minDist shrinks on each match, so
        // later plots must be even nearer.
        foreach (GameObject c in Land)
        {
            distance = Vector3.Distance(transform.position, c.transform.position);

            if (distance < minDist)
            {
                if (c.GetComponent<VegetableBehaviour>().TimeReduce > 0.9f)
                {
                    minDist = distance;
                    Neighbour = c;

                }
            }
        }
     
    }

    public void Update()
    {
        // Timer starts at Cooldown, so the first boost is applied on the first frame.
        timer += Time.deltaTime;
        if (timer >= Cooldown && Vegetable.potato)
        {
            Neighbour.GetComponent<VegetableBehaviour>().TimeReduce = 0.9f;
            timer = 0;
        }
        if (Vegetable.carrot && Vegetable.NeighbourPlant)
        {
            PlantNeighbour();
            Vegetable.NeighbourPlant = false;
        }
        
    }

    private void PlantNeighbour()
    {
        // Range(0f, 10f) above 5 gives about an even chance of planting.
        RandomNumber = Random.Range(0f, 10f);
        if (RandomNumber > chance)
        {
            if (!Neighbour.GetComponent<VegetableBehaviour>().isPlanted)
            {
                Debug.Log(RandomNumber);
                Neighbour.GetComponent<VegetableBehaviour>().PlantCarrot();
            }
        }
    }
}
