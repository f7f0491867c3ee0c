/*
 * Each frame, places this arrow two units along z from cameraFollow and turns it about z to point
 * from the player toward the midpoint of the Land transforms, which is computed once at start.
 */
using UnityEngine;

public class PointingArrowBehaviour : MonoBehaviour
{
    public Transform[] Land;
    public Transform PlayerPos;
    public Transform cameraFollow;

    public Vector3 midPoint;
    public float angle;

    public int total=0;

    void Start()
    {
        foreach (Transform land in Land)
        {
            midPoint += land.position;
            total++;
        }
        midPoint /= total;
        midPoint.z = 0;
    }

    void Update()
    {
        this.transform.position = cameraFollow.position + new Vector3(0,0,2);
        Vector3 dir = midPoint - PlayerPos.position;
        // Atan2 gives the direction's angle from the +x axis, so dir (0, 1) becomes 90 degrees.
        angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
        this.transform.rotation = Quaternion.Euler(0f, 0f, angle);
    }
}
