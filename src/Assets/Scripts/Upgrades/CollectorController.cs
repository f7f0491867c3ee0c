/*
 * Automatically harvests eight VegetableBehaviour lands. Each land that reports growth 2 has its
 * own timer, and once that timer passes 2 seconds the land's harvest is called and the timer
 * restarts from zero.
 */
using UnityEngine;

public class CollectorController : MonoBehaviour
{
    public VegetableBehaviour Land1;
    public VegetableBehaviour Land2;
    public VegetableBehaviour Land3;
    public VegetableBehaviour Land4;
    public VegetableBehaviour Land5;
    public VegetableBehaviour Land6;
    public VegetableBehaviour Land7;
    public VegetableBehaviour Land8;
    /// <summary>
    /// One timer per land, counted in seconds of scaled time. Time.deltaTime is zero while
    /// timeScale is 0, so nothing is collected while the game is frozen.
    /// </summary>
    float time1;
    float time2;
    float time3;
    float time4;
    float time5;
    float time6;
    float time7;
    float time8;
    // Update is called once per frame
    void Update()
    {
        // A timer advances only while its land is ready and is cleared only after an automatic
        // harvest. Time built up before the land stopped being ready some other way therefore
        // carries over and shortens the next wait.
        if(Land1.growth == 2)
        {
            time1 += Time.deltaTime;
            if (time1 > 2f)
            {
                Land1.harvest();
                time1 = 0;
            }
        }
        if (Land2.growth == 2)
        {
            time2 += Time.deltaTime;
            if (time2 > 2f)
            {
                Land2.harvest();
                time2 = 0;
            }
        }
        if (Land3.growth == 2)
        {
            time3 += Time.deltaTime;
            if (time3 > 2f)
            {
                Land3.harvest();
                time3 = 0;
            }
        }
        if (Land4.growth == 2)
        {
            time4 += Time.deltaTime;
            if (time4 > 2f)
            {
                Land4.harvest();
                time4 = 0;
            }
        }
        if (Land5.growth == 2)
        {
            time5 += Time.deltaTime;
            if (time5 > 2f)
            {
                Land5.harvest();
                time5 = 0;
            }
        }
        if (Land6.growth == 2)
        {
            time6 += Time.deltaTime;
            if (time6 > 2f)
            {
                Land6.harvest();
                time6 = 0;
            }
        }
        if (Land7.growth == 2)
        {
            time7 += Time.deltaTime;
            if (time7 > 2f)
            {
                Land7.harvest();
                time7 = 0;
            }
        }
        if (Land8.growth == 2)
        {
            time8 += Time.deltaTime;
            if (time8 > 2f)
            {
                Land8.harvest();
                time8 = 0;
            }
        }
    }
}
