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

    private float i;


    void Update()
    {
        distance = Vector3.Distance(PlayerPos.position, this.transform.position);

        if (distance < SignDist)
        {
            
            sign.SetActive(true);
            if (i < limit)
            {
                sign.GetComponent<RectTransform>().sizeDelta = new Vector2(i, i / 3);
                i += 1500 * Time.deltaTime;
            }
            else
            {
                text.enabled = true;
            }


        }
        else
        {
            if (i > 0)
            {
                sign.GetComponent<RectTransform>().sizeDelta = new Vector2(i, i / 3);
                i -= 1500 * Time.deltaTime;
            }
            else
            {
                sign.SetActive(false);
            }

            text.enabled = false;

        }


    }
}
