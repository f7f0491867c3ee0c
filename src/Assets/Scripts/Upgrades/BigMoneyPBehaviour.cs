/*
 * Sets BMP to 2 on the LandSpriteSetter of each of eight lands once, when this object starts.
 */
using UnityEngine;

public class BigMoneyPBehaviour : MonoBehaviour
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
        // GetComponent returns null when a land has no LandSpriteSetter, so a missing component
        // throws here and the remaining lands are not set.
        Land1.GetComponent<LandSpriteSetter>().BMP = 2;
        Land2.GetComponent<LandSpriteSetter>().BMP = 2;
        Land3.GetComponent<LandSpriteSetter>().BMP = 2;
        Land4.GetComponent<LandSpriteSetter>().BMP = 2;
        Land5.GetComponent<LandSpriteSetter>().BMP = 2;
        Land6.GetComponent<LandSpriteSetter>().BMP = 2;
        Land7.GetComponent<LandSpriteSetter>().BMP = 2;
        Land8.GetComponent<LandSpriteSetter>().BMP = 2;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
