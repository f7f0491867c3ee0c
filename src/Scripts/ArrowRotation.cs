/*
 * Each frame places the canvas on the square box and copies the arrow's rotation. When the arrow's
 * angle lies beyond ±90 degrees, it turns the canvas a further 180 degrees about z; at exactly ±90
 * no turn is added.
 */
using UnityEngine;

public class ArrowRotation : MonoBehaviour
{
    public GameObject canvas;
    public PointingArrowBehaviour arrow;
    public GameObject squareBox;

    void Start()
    {
        
    }

    void Update()
    {
        canvas.GetComponent<RectTransform>().position = squareBox.GetComponent<Transform>().position;
        canvas.GetComponent<RectTransform>().rotation = arrow.transform.rotation;
        if(arrow.angle > 90)
        {
            canvas.GetComponent<RectTransform>().rotation = (arrow.transform.rotation *  Quaternion.Euler(0, 0, 180));
        }
        else if(arrow.angle < -90)
        {
            canvas.GetComponent<RectTransform>().rotation = (arrow.transform.rotation *  Quaternion.Euler(0, 0, 180));
        }
    }
}
