/*
 * Shows the first six credit images one at a time for one second each, hiding each before the
 * next, then starts again from the first.
 */
using UnityEngine;
using UnityEngine.UI;

public class Credits : MonoBehaviour
{
    public Image[] credits;
    private float time;
    private int counter;
    void Update()
    {
        if (counter < 6)
        {
            credits[counter].enabled = true;
            time += Time.deltaTime;
            if (time > 1)
            {
                credits[counter].enabled = false;
                time = 0;
                counter++;
            }
        }
        else
        {
            counter = 0;
        }
    }
}
