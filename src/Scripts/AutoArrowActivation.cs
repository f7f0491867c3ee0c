/*
 * Applies the same show-and-consume rule as ArrowActivationController, but reads Grown from
 * AutoArrowInfo and finds the player by name.
 */
using UnityEngine;

public class AutoArrowActivation : MonoBehaviour
{
    private Transform Playerpos;
    public PointingArrowBehaviour arrowPos;
    public GameObject arrowCheck;
    public AutoArrowInfo count;
    private Vector3 Land;
    public float dist;
    public float minDist;
    void Start()
    {
        // Needs an active object named "Player" when this starts; otherwise Find returns null.
        Playerpos = GameObject.Find("Player").transform;
    }

    // Update is called once per frame
    void Update()
    {
        dist = Vector3.Distance(Playerpos.position, arrowPos.midPoint);

        if (dist < minDist || !count.Grown)
        {
            arrowCheck.SetActive(false);
        }
        else if(dist > minDist && count.Grown) 
        {
            arrowCheck.SetActive(true);
            count.Grown = false;
        }
    }
}
