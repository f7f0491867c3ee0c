/*
 * While the player is within SignDist, activates the sign and grows its width toward limit,
 * keeping height at a third of width, then shows the text; out of range, hides the text and
 * shrinks the sign until deactivating it.
 */
using UnityEngine;
using UnityEngine.UI;

public class SignMessageBehaviour : MonoBehaviour
{
    public GameObject sign;
    public Text text;

    public Transform PlayerPos;

    private float distance;

    public float SignDist = 2;

    public int limit;

    private float width;


    void Update()
    {
        distance = Vector3.Distance(PlayerPos.position, this.transform.position);

        if (distance < SignDist)
        {
            
            sign.SetActive(true);
            if (width < limit)
            {
                sign.GetComponent<RectTransform>().sizeDelta = new Vector2(width, width / 3);
                // The size is set before width changes, so the shown size trails width by one
                // step, e.g. 25 units at 60 fps.
                width += 1500 * Time.deltaTime;
            }
            else
            {
                text.enabled = true;
            }


        }
        else
        {
            if (width > 0)
            {
                sign.GetComponent<RectTransform>().sizeDelta = new Vector2(width, width / 3);
                width -= 1500 * Time.deltaTime;
            }
            else
            {
                sign.SetActive(false);
            }

            text.enabled = false;

        }


    }
}
