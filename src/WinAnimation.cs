/*
 * Cycles the win sprites every 0.1 seconds until GameScript.isStop is raised.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinAnimation : MonoBehaviour {
    public Sprite[] wins;
    private int index;
    // Use this for initialization
    void Start()
    {


        index = 0;
        InvokeRepeating("WinAnim", 0.1f, 0.1f);
    }

    // Update is called once per frame
    void Update()
    {
        if (GameScript.isStop)
        {
            // The flag is cleared here, so each raise stops the cycle once and resets the index to
            // the first sprite.
            GameScript.isStop = false;
            index = 0;
            CancelInvoke("WinAnim");
        }
    }
    void WinAnim()
    {

        GetComponent<Image>().sprite = wins[index];
        index++;
        if (index == wins.Length)
        {
            index = 0;
        }
    }
}
