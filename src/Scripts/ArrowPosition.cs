/*
 * Each frame snaps the object to local x 20, then clamps its screen position to stay at least 100
 * pixels inside each edge.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ArrowPosition : MonoBehaviour
{
    public PointingArrowBehaviour arrowPos;        
    private float offset = 100f;

    void Update()
    {
        transform.localPosition = new Vector3(20,0,0);
        Vector3 uiPosition = Camera.main.WorldToScreenPoint(transform.position);
   


        if(uiPosition.x < offset){
            uiPosition.x = offset;
        }


        if(uiPosition.x > Screen.width - offset){
            uiPosition.x = Screen.width - offset;
        }


        if(uiPosition.y < offset){
            uiPosition.y = offset;
        }


        if(uiPosition.y > Screen.height - offset){
            uiPosition.y = Screen.height - offset;
        }

        // The screen z from the first conversion is kept, so the world point comes back at the
        // same camera depth.
        Vector3 clampedWorldPoint = Camera.main.ScreenToWorldPoint(uiPosition);
        transform.position = clampedWorldPoint;
    }
}
