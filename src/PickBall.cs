/*
 * Runs one lottery draw over ten physics balls. Start picks the first or second ball set by
 * GameScript.isFirst, records or hardcodes their rest positions, sets six waypoints and schedules
 * StartPick. StartPick raises isPick, which Update turns into a delayed Pick. Pick draws an unused
 * index, freezes that ball and reports it to GameScript. Update then moves it to the catcher point
 * and along the waypoints. After the last waypoint the undrawn balls are reset, and two seconds
 * later GameOver sets GameScript.isOver.
 */
using UnityEngine;

public class PickBall : MonoBehaviour {
    public GameObject[] balls;
    public GameObject[] balls2;
    public GameObject ball_Catcher;
    public GameObject ball_Catcher2;
    private GameObject[] tempBalls;
    private GameObject[] tempBalls2;
    private GameObject tempBall_Catcher;
    private GameObject tempBall_Catcher2;
    public PhysicsMaterial2D bounce; //退
    int num;
    int num2;
    int target_Num; //到達目標的wheel編號
    public static int ball_Num; //到達目標的wheel編號
    int[] num_list; //抽出的編號
    Vector3 target;
    Vector3[] targets;
    Vector3[] startPositions;
    bool isPick;
    bool toTarget, toFinalTarget, toPull;
    public static bool isRotate;
    // Use this for initialization
    public void Start()
    {
        // Ten slots: the first branch reads balls[0] to balls[9], so each ball array needs at
        // least ten entries, matching num_list and Random.Range(0, 10).
        startPositions = new Vector3[10];
        tempBalls = new GameObject[10];
        if (GameScript.isFirst)
        {
            tempBalls = balls;
            tempBall_Catcher = ball_Catcher;
            for (int i = 0; i < startPositions.Length; i++)
            {
                startPositions[i] = tempBalls[i].transform.localPosition;
            }
        }
        else
        {
            tempBalls = balls2;
            tempBall_Catcher = ball_Catcher2;
            startPositions[0] = new Vector3(-1.076822f, 0.23f, 0f);
            startPositions[1] = new Vector3(-0.81f, 0.23f, 0f);
            startPositions[2] = new Vector3(-0.5400001f, 0.23f, 0f);
            startPositions[3] = new Vector3(-0.27f, 0.23f, 0f);
            startPositions[4] = new Vector3(1.075707f, 0.23f, 0f);
            startPositions[5] = new Vector3(0.81f, 0.23f, 0f);
            startPositions[6] = new Vector3(0.5400001f, 0.23f, 0f);
            startPositions[7] = new Vector3(0.27f, 0.23f, 0f);
            startPositions[8] = new Vector3(0f, 0.23f, 0f);
            startPositions[9] = new Vector3(-1.35f, 0.23f, 0f);
        }
        
        num = 0;
        target_Num = 0;
        // -1 means no ball is travelling; Update sets it to the drawn index on reaching the
        // catcher and resets it after the last waypoint.
        ball_Num = -1;
        // Slot i holds -1 until ball i is drawn and then i itself; Pick relies on this to reject
        // repeats.
        num_list = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
        target = new Vector3(0f, 1.78f, 0f);
        // Visited in order once the ball reaches target; Pick shifts the last one on every draw.
        targets = new Vector3[6];
        targets[0] = new Vector3(0.55f, 1.74f, 0f);
        targets[1] = new Vector3(1.21f, 1.33f, 0f);
        targets[2] = new Vector3(1.72f, 0.36f, 0f);
        targets[3] = new Vector3(1.59f, -0.78f, 0f);
        targets[4] = new Vector3(1.1f, -1.37f, 0f);
        targets[5] = new Vector3(-0.45f, -1.88f, 0f);
        isPick = false;
        toTarget = false;
        toFinalTarget = false;
        toPull = false;
        isRotate = false;
        if (GameScript.isFirst)
        {
            Invoke("StartPick", 2);
        }
        else
        {
            Invoke("StartPick", 0.01f);
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        if (isPick)
        {
            // Cleared at once so the delayed Pick is scheduled once per StartPick, not once per
            // frame.
            isPick = false;
            if (GameScript.isFirst)
            {
                Invoke("Pick", 10f);
            }
            else
            {
                Invoke("Pick", 1f);
            }
            
        }
        if (toTarget)
        {
            if (Vector3.Distance(tempBalls[num].transform.localPosition, target) > 0.01f)
            {
                tempBalls[num].transform.localPosition = Vector3.MoveTowards(tempBalls[num].transform.localPosition, target, 5 * Time.deltaTime);
            }
            else
            {
                toTarget = false;
                for (int i = 0; i < tempBalls.Length; i++)
                {
                    isRotate = false;
                    tempBalls[i].GetComponent<CircleCollider2D>().sharedMaterial = null;
                }
                // On arrival the catcher moves to x = -0.375, and ball_Num exposes the drawn index
                // while the waypoint walk begins.
                tempBall_Catcher.transform.localPosition = new Vector3(-0.375f, 1.773f, 0f);
                ball_Num = num;
                toFinalTarget = true;
            }
            if (toPull)
            {
                // Once the rising ball passes y = 1 the catcher steps to x = -0.61; clearing
                // toPull makes this happen once per draw.
                if (tempBalls[num].transform.localPosition.y > 1)
                {
                    toPull = false;
                    tempBall_Catcher.transform.localPosition = new Vector3(-0.61f, 1.773f, 0f);
                }
                
            }
            
        }
        if (toFinalTarget)
        {
            // target_Num advances only when the ball is within 0.01 of the current waypoint, so
            // targets 0 to 5 are visited in order.
            if(target_Num < 6)
            {
                if (Vector3.Distance(tempBalls[num].transform.localPosition, targets[target_Num]) > 0.01f)
                {
                    tempBalls[num].transform.localPosition = Vector3.MoveTowards(tempBalls[num].transform.localPosition, targets[target_Num], 5 * Time.deltaTime);
                }
                else
                {
                    target_Num++;
                }     
            }
            else
            {
                toFinalTarget = false;
                target_Num = 0;
                ball_Num = -1;
                // The drawn ball gets its collider back, while balls still at -1 in num_list are
                // frozen and returned to their rest positions.
                tempBalls[num].GetComponent<CircleCollider2D>().enabled = true;
                for (int i = 0; i < tempBalls.Length; i++)
                {
                    if (num_list[i] == -1)
                    {
                        tempBalls[i].GetComponent<Rigidbody2D>().gravityScale = 0;
                        tempBalls[i].GetComponent<Rigidbody2D>().velocity = Vector3.zero;
                        tempBalls[i].transform.localPosition = startPositions[i];
                        tempBalls[i].GetComponent<CircleCollider2D>().sharedMaterial = null;
                    }
                    
                }
                Invoke("GameOver", 2);
            }
        }
       

    }
    void StartPick()
    {
        isPick = true;
        isRotate = true;
    }
    void Pick()
    {
        // With int arguments Random.Range excludes the maximum, so num runs from 0 to 9.
        num = Random.Range(0, 10);

        // Since num_list[i] is either -1 or i, a match means ball num was already drawn, and the
        // method retries 0.01 seconds later. Example: after ball 3 is drawn num_list[3] is 3, so
        // drawing 3 again triggers a retry.
        for(int i = 0; i < num_list.Length; i++)
        {
            if (num == num_list[i])
            {
                Debug.Log(num);
                Invoke("Pick", 0.01f);
                return;
            }
        }

        num_list[num] = num; //放入抽到的編號

        // Kinematic, with no gravity and its collider off, so physics does not pull the ball away
        // while Update moves it by position.
        tempBalls[num].GetComponent<Rigidbody2D>().isKinematic = true;
        tempBalls[num].GetComponent<Rigidbody2D>().gravityScale = 0;
        tempBalls[num].GetComponent<Rigidbody2D>().velocity = Vector3.zero;
        tempBalls[num].GetComponent<CircleCollider2D>().enabled = false;
        tempBalls[num].GetComponent<CircleCollider2D>().sharedMaterial = null;
        tempBalls[num].transform.localPosition = new Vector3(0f, 0.4f, 0f);
        GameScript.ballIndex = num;
        GameScript.isNumberSelected = true;
        // Each draw shifts the final waypoint by (0.192, 0.052): from (-0.45, -1.88) the first
        // draw ends at (-0.258, -1.828). Start resets it.
        targets[5] = new Vector3(targets[5].x + 0.192f, targets[5].y + 0.052f, 0f);
        toTarget = true;
        toPull = true;
    }
    /// <summary>
    /// Only undrawn balls get gravity, and StartPick follows one second later.
    /// </summary>
    void SetGravity() //讓小球掉下來
    {
        for (int i = 0; i < tempBalls.Length; i++)
        {
            if (num_list[i] == -1) //還沒被撿到
            {
                tempBalls[i].GetComponent<Rigidbody2D>().gravityScale = 1;
            }
        }
        Invoke("StartPick", 1);
    }
    void GameOver()
    {
        GameScript.isOver = true;
    }
}
