/*
 * Keeps this object 1.7 units above the player every frame.
 */
using UnityEngine;

public class Double_Fail : MonoBehaviour
{
    public Transform player;
    void Update()
    {
        transform.position = player.position + new Vector3(0, 1.7f, 0);
    }
}
