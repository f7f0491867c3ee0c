/*
 * Shows the arrow only while the player is farther than minDist from its midpoint and Grown is
 * set.
 */
using UnityEngine;

public class ArrowActivationController : MonoBehaviour
{
    public Transform PlayerPos;
    public PointingArrowBehaviour arrowPos; 
    public GameObject arrowCheck;
    public ArrowInfo count;
    public float dist;
    public float minDist;
    void Start()
    {
        
    }

    void Update()
    {
        dist = Vector3.Distance(PlayerPos.position, arrowPos.midPoint);
        if (dist < minDist || !count.Grown) {
            arrowCheck.SetActive(false);
        }
        else if (dist > minDist && count.Grown == true) {
            arrowCheck.SetActive(true);
            // Cleared here, so the next frame hides the arrow again unless Grown is set anew.
            count.Grown = false;
        }
    }
}
