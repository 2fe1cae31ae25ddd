// A small replacement for the waypoint-movement asset that drives the traffic cars, with the game's
// own additions that homovecontroller calls: StopPos, Ruko (stop) and Chalo (go on).
using UnityEngine;

public class hoMove : MonoBehaviour
{
    public Transform[] waypoints;
    public float speed = 8;
    public Vector3 StopPos;
    int current;
    bool stopped;

    public void Ruko()
    {
        stopped = true;
    }

    public void Chalo()
    {
        stopped = false;
    }

    // Drives to each waypoint in turn, facing where it goes, and from the last back to the first.
    void Update()
    {
        if (stopped)
        {
            return;
        }
        Vector3 next = waypoints[current].position;
        if (transform.position == next)
        {
            current = (current + 1) % waypoints.Length;
            return;
        }
        transform.rotation = Quaternion.LookRotation(next - transform.position);
        transform.position = Vector3.MoveTowards(transform.position, next, speed * Time.deltaTime);
    }
}
