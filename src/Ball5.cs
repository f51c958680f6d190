/*
 * After delay seconds (17 by default), the object slides to startTarget at speed units per second.
 * On arrival it activates mouthCollider, moves ballCatcher to a fixed local position, and two
 * seconds later shows counter unless secondBall9 is set.
 */
using UnityEngine;

public class Ball5 : MonoBehaviour
{
    public GameObject mouthCollider;
    public GameObject ballCatcher;
    public GameScript canvas;
    public GameObject counter;
    private bool isDown;
    public float speed;
    private GameScript gameScript;
    public Vector3 startTarget;
    public bool secondBall9;
    public float delay = 17f;

    // Use this for initialization
    void Start()
    {
        isDown = false;

        Invoke("Fall", delay);
    }

    // Update is called once per frame
    void Update()
    {
        if (isDown == true)
        {
            if (Vector3.Distance(transform.localPosition, startTarget) > 0.01f)
            {
                transform.localPosition = Vector3.MoveTowards(transform.localPosition, startTarget, speed * Time.deltaTime);
            }
            else
            {
                // Clearing isDown here means this arrival branch runs only once.
                isDown = false;
                mouthCollider.SetActive(true);
                ballCatcher.transform.localPosition = new Vector3(-0.375f, 1.773f, 0f);
                Invoke("startCounter", 2f);

            }
        }
    }

    void startCounter()
    {
        // secondBall9 is read when the two-second timer fires, not at the moment of arrival.
        if(!secondBall9)
            counter.SetActive(true);
    }

    void Fall()
    {
        isDown = true;
    }
}
