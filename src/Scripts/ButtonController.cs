/*
 * Holds a Button reference; its only method has an empty body.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonController : MonoBehaviour
{
    public Button Button;

    void update()
    {

    }
}
