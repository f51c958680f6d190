/*
 * Runs a two-round ball draw and its result screen. Start prepares round one from rb and
 * MainScript.selectedNumbers through StartIt, and Play lets the balls fall and enables PickBall.
 * When the static isOver is raised with ballIndex, Update records the drawn ball, shows a card
 * and, after round one only, schedules NextBalls, which reruns StartIt for round two with rb2 and
 * selectedNumbers2. After the second draw, closeCurtain, fading and showResultPanel follow each
 * other through Invoke delays, and the frame after counter reaches 2 fills the scroll list with
 * one row per selected ball.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class GameScript : MonoBehaviour {

    /// <summary>
    /// The picked pair; its A side marks the paying row among the first-round selections and its B
    /// side among the second-round ones.
    /// </summary>
    private SelectedNum selectedPair;
    public GameObject[] balls;
    public GameObject youLost;
    public GameObject youLost2;
    public GameObject lostPanel;
    public GameObject lostPanel2;
    public GameObject winPanel;
    public GameObject winPanel2;
    public GameObject pairResultPanel;
    public Text pairResultText;
    /// <summary>
    /// Counts finished draws; at 2 the next Update builds the result list and moves it to 3 so the
    /// list is built once.
    /// </summary>
    int counter;
    public static bool isNumberSelected;
    GameObject tempYouLost;
    GameObject tempLostPanel;
    GameObject tempWinPanel;
    /// <summary>
    /// Round-one and round-two ball bodies; StartIt copies the first 10 of whichever array it gets,
    /// so each needs at least 10 entries.
    /// </summary>
    public Rigidbody2D[] rb,rb2;
    Rigidbody2D[] tempRb;
    public Text dateText, timeText;
    public SpriteRenderer[] numbers, numbers2;
    /// <summary>
    /// The lost banner moves between y 70 and y -10 at speed 100 units per second, so each leg
    /// takes 0.8 seconds.
    /// </summary>
    Vector3 startPositon, endPositon;
    public static bool isOver,isFirst,isStop;
    bool isNext,isSecond;
    /// <summary>
    /// 0 keeps the lost banner still, 1 moves it toward endPositon and 2 back toward startPositon;
    /// once started it keeps alternating between 1 and 2.
    /// </summary>
    int  isLost;
    public static int ballIndex;
    int[] tempSelectedNumbers;
    public GameObject resultPanel,resultPanelSilverBall,resultPanelGoldenBall;
    public GameObject goldenRow, silverRow;
    public Text silverCount, goldenCount;
    float speed;
    int winBal;
    int totalCoins;
    public Sprite[] silverSprite, goldenSprite;
    public Text goldenCounterText, silverCounterText;
    public Text silverWinText, goldenWinText;
    public Image silverImage, goldenImage;
    int wintemp;

    
    public Text totalWin, totalBeforeWin,total;
    public RectTransform scrollContent;
    public GridLayoutGroup gridLayout;
    public GameObject item,soundManager;
	public GameObject adbanner_Prefab;
    
    GameObject tempObject;
    public Sprite winSprite, loseSprite;
    int winLoseAmount;
    public GameObject leftCard, rightCard,resultBackGround,counterAnimator;
    public GameObject leftCurtain, rightCurtain;

    /// <summary>
    /// Sizes the scroll content to fit every child stacked with spacing between them: 5 children of
    /// height 40 with spacing 10 give 5*40 + 4*10 = 240. With no children the height comes out as
    /// minus the spacing.
    /// </summary>
    public void setHeight()
    {
        float height = gridLayout.transform.childCount * gridLayout.cellSize.y
                       + (gridLayout.transform.childCount - 1) * gridLayout.spacing.y;
        scrollContent.sizeDelta = new Vector2(gridLayout.cellSize.x, height);
    }

    public void addItem()
    {
        GameObject temp = Instantiate(item);
        temp.transform.parent = scrollContent;
        setHeight();
    }
    void Start () {

		Debug.Log ("Start");
		// MainScript.isbannerAdded is static, so it survives scene reloads and the banner is
		// spawned only on the first load.
		if (!MainScript.isbannerAdded) {
			Instantiate (adbanner_Prefab);
		}
		MainScript.isbannerAdded = true;
		setHeight ();

        // Coins are kept under the username key when logged in and under "coins" otherwise; claim
        // writes back under the same key.
        totalCoins = PlayerPrefs.GetInt(FbScript.isLoggedIn ? FbScript.username : "coins");
        counter = 0;
        isNumberSelected = false;
        selectedPair = new SelectedNum();
        dateText.text = DateTime.Now.ToString("dd-MM-yyyy");
        timeText.text = DateTime.Now.ToString("hh:mm:ss tt");
        isFirst = true;
        isNext = true;
        isStop = false;
        isSecond = false;
        speed = 100;
        startPositon = new Vector3(0, 70, 0);
        endPositon = new Vector3(0, -10, 0);
        StartIt(rb, youLost, lostPanel, winPanel,MainScript.selectedNumbers);
    }


    /// <summary>
    /// Scans MainScript.pairsList for an entry matching selectedPair on both numbers, sets the
    /// result text and returns true on the first match; returns false when none matches or the list
    /// is empty.
    /// </summary>
    bool checkPairWin()
    {
        foreach(SelectedNum pair in MainScript.pairsList)
        {
            if(pair.getNumA()==selectedPair.getNumA() && pair.getNumB() == selectedPair.getNumB())
            {
                pairResultText.text = "Pair Bet Win";
                return true;
            }
        }

        return false;
    }
	// Update is called once per frame
	void Update () {
		if (counter == 2) {
			wintemp = totalCoins;
			counter++;
			for (int t = 0; t < MainScript.selectedNumbers.Length; t++) {
				if (MainScript.selectedNumbers [t] > 0) {
					tempObject = Instantiate (item);
					tempObject.transform.parent = scrollContent;
					// The chosen ball's row pays quantity times 100 and every other selected
					// ball's row costs quantity times 10, so a quantity of 3 gives 300 or -30.
					// Index 9 is labelled A0 and index t otherwise A(t+1), so index 0 shows A1.
					if (t == selectedPair.getNumA ()) {
						if (t == 9) {
							tempObject.GetComponent<Item2> ().setBall ("A0");
						} else {
							tempObject.GetComponent<Item2> ().setBall ("A" + (t + 1));
						}
						tempObject.GetComponent<Item2> ().setQty (MainScript.silverCounterNumebrs [t]);
						tempObject.GetComponent<Item2> ().setAmount (MainScript.silverCounterNumebrs [t] * 100);
					} else {
						if (t == 9) {
							tempObject.GetComponent<Item2> ().setBall ("A0");
						} else {
							tempObject.GetComponent<Item2> ().setBall ("A" + (t + 1));
						}
						tempObject.GetComponent<Item2> ().setQty (MainScript.silverCounterNumebrs [t]);
						tempObject.GetComponent<Item2> ().setAmount (MainScript.silverCounterNumebrs [t] * -10);
					}
				}
			}
			for (int t = 0; t < MainScript.selectedNumbers2.Length; t++) {
				if (MainScript.selectedNumbers2 [t] > 0) {
					tempObject = Instantiate (item);
					tempObject.transform.parent = scrollContent;
					// The second round's rows follow the same rule, matched against the B side and
					// counted from goldenCounterNumbers.
					if (t == selectedPair.getNumB ()) {
						if (t == 9) {
							tempObject.GetComponent<Item2> ().setBall ("B0");
						} else {
							tempObject.GetComponent<Item2> ().setBall ("B" + (t + 1));
						}
						tempObject.GetComponent<Item2> ().setQty (MainScript.goldenCounterNumbers [t]);
						tempObject.GetComponent<Item2> ().setAmount (MainScript.goldenCounterNumbers [t] * 100);
					} else {
						if (t == 9) {
							tempObject.GetComponent<Item2> ().setBall ("B0");
						} else {
							tempObject.GetComponent<Item2> ().setBall ("B" + (t + 1));
						}
						tempObject.GetComponent<Item2> ().setQty (MainScript.goldenCounterNumbers [t]);
						tempObject.GetComponent<Item2> ().setAmount (MainScript.goldenCounterNumbers [t] * -10);
					}
				}
			}
			// Sums the amount of every row now in the list into winLoseAmount.
			for (int t = 0; t < scrollContent.childCount; t++) {
				winLoseAmount = winLoseAmount + scrollContent.GetChild (t).gameObject.GetComponent<Item2> ().getAmount ();
			}
			// Saves MainScript.totalCoin, not the local totalCoins, under the key Start read.
			if (FbScript.isLoggedIn) {
				PlayerPrefs.SetInt (FbScript.username, MainScript.totalCoin);
			} else {
				PlayerPrefs.SetInt ("coins", MainScript.totalCoin);
			}

		}
		// Takes a pick raised by another component: it goes to side A unless selectedPair.a is
		// set, otherwise to side B unless selectedPair.b is set; a third pick is dropped.
		if (isNumberSelected) {
			isNumberSelected = false;
			if (!selectedPair.a) {
				selectedPair.setNumA (ballIndex);
			} else if (!selectedPair.b) {
				selectedPair.setNumB (ballIndex);
			}
		}
        if (isLost == 1)
        {
            if (Vector3.Distance(tempYouLost.GetComponent<RectTransform>().localPosition, endPositon) > 0.01)
            {
                tempYouLost.GetComponent<RectTransform>().localPosition = Vector3.MoveTowards(tempYouLost.GetComponent<RectTransform>().localPosition, endPositon, speed * Time.deltaTime);
            }
            else
            {
                isLost = 2;
            }
        }
        if (isLost == 2)
        {
            if (Vector3.Distance(tempYouLost.GetComponent<RectTransform>().localPosition, startPositon) > 0.01)
            {
                tempYouLost.GetComponent<RectTransform>().localPosition = Vector3.MoveTowards(tempYouLost.GetComponent<RectTransform>().localPosition, startPositon, speed * Time.deltaTime);
            }
            else
            {
                isLost = 1;
            }
        }

        // Handles each finished draw once, since isOver is cleared straight away; ballIndex is
        // zero-based, so the stored ball number is ballIndex + 1.
        if (isOver == true)
        {
            counter++;
            isOver = false;
            if (isFirst)
                GlobalValues.setLastSilver(ballIndex + 1);
            else
                GlobalValues.setLastGolden(ballIndex + 1);
            // A hit on any of the round's selections shows the card, plays the win sound and
            // returns early, so isLost stays 0 and the lost banner does not move.
            for (int i = 0; i < tempSelectedNumbers.Length; i++)
            {
                if (ballIndex + 1 == tempSelectedNumbers[i])
                {
                    Debug.Log("Is Next Entered.............");
                    Debug.Log(tempSelectedNumbers[i]);
                    if (isFirst)
                    {
                        leftCard.SetActive(true);
                    }
                    else
                    {
                        rightCard.SetActive(true);
                        Invoke("closeCurtain",3);
                    }
                    soundManager.GetComponent<SoundManager>().winner();

                    // isNext lets NextBalls be scheduled only after the first draw; by round two
                    // it is already false.
                    if (isNext)
                    {
                        Debug.Log("Is Next Entered.............");
                        isNext = false;
                        GetComponent<PickBall>().enabled = false;
                        Invoke("NextBalls", 1.0f);

                    }
                    return;
                }
            }
            if (isFirst)
            {
                leftCard.SetActive(true);
            }
            else
            {
                rightCard.SetActive(true);
                Invoke("closeCurtain",3);
            }
            Debug.Log(ballIndex + 1);
            if (isNext)
            {
                Debug.Log("Is Next Entered 2.............");
                isNext = false;
                GetComponent<PickBall>().enabled = false;
                Invoke("NextBalls", 1.0f);

            }
            // Only a miss starts the lost banner moving.
            isLost = 1;
        }

    }

    /// <summary>
    /// Runs 3 seconds after a second-round draw; it closes both curtains and starts fading 4
    /// seconds later, which opens the result panel 20 seconds after that, 27 seconds in all.
    /// </summary>
    void closeCurtain()
    {
        Invoke("fading", 4f);
        leftCurtain.GetComponent<CurtainAnimation>().isClose = true;
        leftCurtain.GetComponent<CurtainAnimation>().isOpen = false;
        rightCurtain.GetComponent<CurtainAnimation>().isClose = true;
        rightCurtain.GetComponent<CurtainAnimation>().isOpen = false;
    }

    void fading()
    {
        leftCard.GetComponent<CardDisplayAnimation>().fade = true;
        rightCard.GetComponent<CardDisplayAnimation>().fade = true;
        Invoke("showResultPanel", 20);
    }

    void showResultPanel()
    {
        resultBackGround.SetActive(true);
        resultPanel.SetActive(true);
    }

    /// <summary>
    /// Reactivates every ball and switches the static flags to round two before StartIt reads
    /// isSecond to show counterAnimator.
    /// </summary>
    private void NextBalls()
    {
        for (int i = 0; i < balls.Length; i++)
        {
            balls[i].SetActive(true);
            Debug.Log(balls[i]);
        }
        isFirst = false;
        isStop = true;
        isSecond = true;
        StartIt(rb2, youLost2, lostPanel2, winPanel2,MainScript.selectedNumbers2);
    }

    /// <summary>
    /// Resets the per-round draw state, with ballIndex -1 meaning no ball drawn yet, and copies the
    /// round's first 10 bodies and selections; rig and selectedNum need at least 10 entries.
    /// </summary>
    private void StartIt(Rigidbody2D[] rig, GameObject lost, GameObject lostPan, GameObject winPan,int[] selectedNum)
    {
        if (isSecond)
        {
            counterAnimator.SetActive(true);
        }
        isOver = false;
        isLost = 0;
        ballIndex = -1;
        tempLostPanel = lostPan;
        tempYouLost = lost;
        tempWinPanel = winPan;
        tempRb = new Rigidbody2D[10];
        for (int i = 0; i < tempRb.Length; i++)
        {
            tempRb[i] = rig[i];
        }
        tempSelectedNumbers = new int[10];
        for (int i = 0; i < tempSelectedNumbers.Length; i++)
        {
            tempSelectedNumbers[i] = selectedNum[i];
        }
        // Both rounds' selections are lit white on every call, so numbers and numbers2 must be at
        // least as long as their selection arrays.
        for (int i = 0; i < MainScript.selectedNumbers.Length; i++)
        {
            if (MainScript.selectedNumbers[i] > 0)
            {
                numbers[i].color = Color.white;
            }
        }
        for (int i = 0; i < MainScript.selectedNumbers2.Length; i++)
        {
            if (MainScript.selectedNumbers2[i] > 0)
            {
                numbers2[i].color = Color.white;
            }
        }
    }

    /// <summary>
    /// Turns on gravity for the round's 10 bodies and the first 10 balls, then enables PickBall; in
    /// round two it calls PickBall.Start directly, since Unity runs Start by itself only once per
    /// component.
    /// </summary>
    public void Play()
    {
        for (int i = 0; i < tempRb.Length; i++)
        {
            tempRb[i].gravityScale = 1;
            balls[i].GetComponent<Rigidbody2D>().gravityScale = 1;
        }
        GetComponent<PickBall>().enabled = true;
        if (isSecond)
        {
            isSecond = false;
            GetComponent<PickBall>().Start();
        }
        
    }

    public void Replay()
    {
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Reads the amount shown in the object named ResultAmoutText, adds it to totalCoins and saves
    /// under the key Start read; non-numeric text makes Convert.ToInt32 throw before anything is
    /// saved.
    /// </summary>
    public void claim()
    {
        GameObject temp = GameObject.Find("ResultAmoutText");
        string temp1 = temp.GetComponent<Text>().text;
        int tempInt = Convert.ToInt32(temp1);
        totalCoins = totalCoins + tempInt;

        if (FbScript.isLoggedIn) {
            PlayerPrefs.SetInt (FbScript.username, totalCoins);
        } else {
            PlayerPrefs.SetInt ("coins", totalCoins);
        }
    }
}
