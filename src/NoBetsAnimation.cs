/*
 * Animates a "no bets" banner: its sprites cycle every 0.1 seconds while it slides down, halts
 * near y = 26, then slides further down to about -818.
 */
using UnityEngine;
using UnityEngine.UI;
public class NoBetsAnimation : MonoBehaviour {
    public Sprite[] noBets;
    private int index;
    private bool stop;
    // Use this for initialization
    void Start()
    {
        stop = false;
        index = 0;
        InvokeRepeating("NoBetsAnim", 0.1f, 0.1f);
    }

    // Update is called once per frame
    void Update () {
        if (transform.localPosition.y > 26)
        {
            transform.Translate(Vector3.down * 300 * Time.deltaTime);
            // Scheduled on every frame of the first descent; the earliest call fires five seconds
            // after it began and starts the second slide.
            Invoke("setStopValue", 5);
        }
        if (stop)
        {
            if (transform.localPosition.y > -818)
            {
                transform.Translate(Vector3.down * 300 * Time.deltaTime);
            }
        }
        
    }
    void setStopValue()
    {
        stop = true;
    }
    void NoBetsAnim()
    {
        GetComponent<Image>().sprite = noBets[index];
        index++;
        if (index == noBets.Length)
        {
            index = 0;
        }
    }
}
