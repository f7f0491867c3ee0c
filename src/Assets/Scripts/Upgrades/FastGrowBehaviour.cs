/*
 * Applies the fast-grow upgrade once at start to eight lands, setting multiplayer to 3 on each
 * VegetableBehaviour and NFG to 2 on each LandSpriteSetter.
 */
using UnityEngine;

public class FastGrowBehaviour : MonoBehaviour
{
    public GameObject Land1;
    public GameObject Land2;
    public GameObject Land3;
    public GameObject Land4;
    public GameObject Land5;
    public GameObject Land6;
    public GameObject Land7;
    public GameObject Land8;
    
    // Start is called before the first frame update
    void Start()
    {
        // In AutoVegetables a field of the same name multiplies the per-frame time increment, so
        // there a value of 3 makes a 30-second crop ready after 10 seconds. GetComponent returns
        // null for a land lacking the component, which throws here.
        Land1.GetComponent<VegetableBehaviour>().multiplayer = 3;
        Land2.GetComponent<VegetableBehaviour>().multiplayer = 3;
        Land3.GetComponent<VegetableBehaviour>().multiplayer = 3;
        Land4.GetComponent<VegetableBehaviour>().multiplayer = 3;
        Land5.GetComponent<VegetableBehaviour>().multiplayer = 3;
        Land6.GetComponent<VegetableBehaviour>().multiplayer = 3;
        Land7.GetComponent<VegetableBehaviour>().multiplayer = 3;
        Land8.GetComponent<VegetableBehaviour>().multiplayer = 3;

        Land1.GetComponent<LandSpriteSetter>().NFG = 2;
        Land2.GetComponent<LandSpriteSetter>().NFG = 2;
        Land3.GetComponent<LandSpriteSetter>().NFG = 2;
        Land4.GetComponent<LandSpriteSetter>().NFG = 2;
        Land5.GetComponent<LandSpriteSetter>().NFG = 2;
        Land6.GetComponent<LandSpriteSetter>().NFG = 2;
        Land7.GetComponent<LandSpriteSetter>().NFG = 2;
        Land8.GetComponent<LandSpriteSetter>().NFG = 2;
    }
}
