/*
 * Starts the river sound once, then each frame unpauses it while the object named Player is within
 * 7 units and pauses it otherwise.
 */
using UnityEngine;

public class RiverBehaviour : MonoBehaviour
{
    Transform PlayerPos;
    public float dist;

    private void Start()
    {
        PlayerPos = GameObject.Find("Player").transform;
        gameObject.GetComponent<AudioSource>().Play();
    }

    private void Update()
    {
        dist = Vector3.Distance(PlayerPos.position, transform.position);
        if (dist < 7f)
        {
            gameObject.GetComponent<AudioSource>().UnPause();
        }
        else
        {
            gameObject.GetComponent<AudioSource>().Pause();
        }
    }
}
