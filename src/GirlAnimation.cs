/*
 * Counts down to the current draw slot while looping a sprite animation. Start takes the slot from
 * GlobalValues.getIndex, shows this and the next slot time and works out the seconds left;
 * GirlAnim then steps through tempGirls every 0.1 seconds. Update shows the time left, switches
 * sprite sets and stops betting in the last minute, and loads scene 1 when time runs out.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class GirlAnimation : MonoBehaviour {

    public string[] startTiming;
    public string[] endTiming;
    public string[] ampmStatus;
    
    public Text drawTimeText,nextDrawTimeText;
    public GameObject noMoreBets;
    public Sprite[] girls,girls2;
    Sprite[] tempGirls;
    public Text remainingTimeText;
    int index;
    public int timeInSeconds;
    float timer;
    bool timeOut;
    bool minTime;
    int drawTimeIndex;
    string TimingSettings, TimingSettingsTemp;
    
    /// <summary>
    /// Returns the first entry of this component's own endTiming still ahead of now on today's
    /// date, or -1 once every one has passed.
    /// </summary>
    int checkWhichDrawIsOn()
    {
        
        for (int i = 0; i < endTiming.Length; i++)
        {
            string cd = System.DateTime.Now.ToString().Split(new char[] { ' ' })[0];
            string te = cd + " " + endTiming[i];
            TimeSpan tp = Convert.ToDateTime(te) - DateTime.Now;
            if (tp.TotalMinutes > 0)
            {
                return i;
            }
        }
        return -1;

    }
    // Use this for initialization
    void Start()
    {
        drawTimeIndex = GlobalValues.getIndex();
        // After the last slot, midnight, the next is the first slot of tomorrow.
        TimingSettings = GlobalValues.endTiming[drawTimeIndex];
        TimingSettingsTemp = TimingSettings.Split(new char[] { ' ' })[0];
        drawTimeText.text = GlobalValues.endTiming[drawTimeIndex];
        nextDrawTimeText.text = GlobalValues.endTiming[(drawTimeIndex + 1) % GlobalValues.endTiming.Length];
        

        // A time-only string parses to that time today, so the midnight slot lies in the past and
        // gets a day added. At 11:55:00 PM that gives 300 seconds, shown as 5:00.
        TimeSpan tp = Convert.ToDateTime(GlobalValues.endTiming[drawTimeIndex])-DateTime.Now;
        if (drawTimeIndex == GlobalValues.endTiming.Length - 1)
            tp = tp.Add(TimeSpan.FromDays(1));
        timeInSeconds = (int)(tp.TotalMilliseconds / 1000);
        tempGirls = new Sprite[9];
        tempGirls = girls;
        index = 0;
        remainingTimeText.text = string.Format("{0}:{1:00}", timeInSeconds / 60, timeInSeconds % 60);
        minTime = true;
        InvokeRepeating("GirlAnim", 0.1f, 0.1f);
        
    }
    

    void Update()
    {
        if (!timeOut)
        {
            timer += Time.deltaTime;
            remainingTimeText.text = string.Format("{0}:{1:00}", (int)Mathf.Max((timeInSeconds - timer) / 60, 0), (int)Mathf.Max((timeInSeconds - timer) % 60, 0));

            // minTime makes this run once; index restarts at 0 so GirlAnim cannot read past the
            // end of a shorter girls2.
            if (minTime && (timeInSeconds - timer) <= 60)
            {
                minTime = false;
                index = 0;
                tempGirls = girls2;
                MainScript.isNext = false;
                MainScript.buyMoreCheck = false;
                noMoreBets.SetActive(true);
            }
            if ((timeInSeconds - timer) <= 0)
            {
                // timeOut stops the countdown so the scene load is requested once.
                timeOut = true;
                Application.LoadLevel(1);
            }
        }
    }

    

    void GirlAnim()
    {
        
        this.GetComponent<SpriteRenderer>().sprite = tempGirls[index];
        index++;
        
        if (index == tempGirls.Length)
        {
            index = 0;
            
        }
    }
}
