/*
 * Moves an object toward a list of waypoints and picks the next one, in order or at random, each
 * time it gets within minDist.
 */
using UnityEngine;

public class wayPointer : MonoBehaviour
{
    public Transform[] waypoints;
    public int num;
    public float minDist;
    public float speed;
    public bool go = true;
    public bool rand;
    // Update is called once per frame
    void Update()
    {
        // This runs even while go is false, so waypoints must be non-empty and num in range.
        float dist = Vector3.Distance(this.gameObject.transform.position, waypoints[num].transform.position);
        if (go == true)
        {
        if (dist > minDist)
        {
            Move();
        }
        else
        {
            if (rand == false)
            {
                // With 3 waypoints, num 2 wraps back to 0.
                if (num + 1 == waypoints.Length)
                {
                    num = 0;
                }
                else
                {
                    num += 1;
                }
            }
            else
            {
                // The int max is exclusive, so any index can come up, including the current one.
                num = Random.Range(0,waypoints.Length);
            }
        }
        }
    }

    public void Move()
    {
        this.gameObject.transform.LookAt(waypoints[num].transform.position);
        // Facing the waypoint first makes forward point at it, so the step of speed times
        // deltaTime goes straight there.
        this.gameObject.transform.position += this.gameObject.transform.forward * speed * Time.deltaTime;
    }
}
