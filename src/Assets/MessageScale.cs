/*
 * Sets a UI element's size and scale by stepping values in two loops.
 */
using UnityEngine;

public class MessageScale : MonoBehaviour
{
    float i;
    public void openMesssage()
    {
        i = 0f;
        // The loop finishes within this one call, so only the last size, about 1000 by 1000,
        // remains.
        while (i <= 1000)
        {
            GetComponent<RectTransform>().sizeDelta = new Vector2(i, i);
            i += 0.001f;
        }
     
    }
    public void closeMesssage()
    {
        RectTransform rect = GetComponent<RectTransform>();
        i = 0.035f;
        // This leaves x scale near 0 and y near 0.005, and the Vector2 sets z scale to 0.
        while (i >= 0)
        {
            rect.transform.localScale = new Vector2(i, 0.005f+i);
            i -= 0.001f;
        }
        
    }

}
