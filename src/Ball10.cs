/*
 * Waits delay seconds (8 by default), then moves the local position first to startTarget and then
 * to finalTarget, each at speed units per second, and halts on arrival.
 */
using UnityEngine;

public class Ball10 : MonoBehaviour
{
    private bool isDown;
    private bool isTarget;
    public float speed;
    public Vector3 startTarget;
    public Vector3 finalTarget;
    public float delay = 8f;

    // Use this for initialization
    void Start()
    {
        isDown = false;
        isTarget = false;

        // Fall is found by name through Invoke, so it must keep that exact name.
        Invoke("Fall", delay);
    }

    // Update is called once per frame
    void Update()
    {
        if (isDown == true)
        {
            // With a positive speed, MoveTowards never overshoots, so the position lands on the
            // target and this check ends the leg. For example, speed 2 at 50 fps moves 0.04 per
            // frame.
            if (Vector3.Distance(transform.localPosition, startTarget) > 0.01f)
            {
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, startTarget, speed * Time.deltaTime);
            }
            else
            {
                isDown = false;
                isTarget = true;
            }
        }

        if (isTarget)
        {
            if (Vector3.Distance(transform.localPosition, finalTarget) > 0.01f)
            {
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, finalTarget, speed * Time.deltaTime);
            }
            else
            {
                isTarget = false;
            }
        }
    }

    void Fall()
    {
        isDown = true;
    }
}
