using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The bet screen on "Canvas": the balls chosen in each set, their tickets and the bet list, whose
/// height setHeight keeps.
/// </summary>
public class MainScript : ScrollListViewController {
    public static bool isbannerAdded;
    // Ball i chosen holds i + 1, -1 where no ball is chosen.
    public static int[] selectedNumbers = new int[10];
    public static int[] selectedNumbers2 = new int[10];
    public static int[] silverCounterNumebrs = new int[10];
    public static int[] goldenCounterNumbers = new int[10];
    public static int[] silverBalls = new int[10];
    public static int[] goldenBalls = new int[10];
    public static List<SelectedNum> pairsList = new List<SelectedNum>();
    public static int totalCoin;
    public static bool coinsSet;
    public static int selectItemCounter;
    // True while bets are open; GirlAnimation closes them in the last minute.
    public static bool isNext, buyMoreCheck;

    // Each load of level 0 opens a new round.
    void Start () {
        for (int i = 0; i < 10; i++) {
            selectedNumbers[i] = selectedNumbers2[i] = -1;
            silverCounterNumebrs[i] = goldenCounterNumbers[i] = silverBalls[i] = goldenBalls[i] = 0;
        }
        pairsList.Clear();
        selectItemCounter = 0;
        isNext = buyMoreCheck = true;
    }

    /// <summary>
    /// A press on a ball, "A3" for silver ball 3, "B0" for golden ball 10: one more ticket on it, at
    /// 10 a ticket. Item.cross undoes it.
    /// </summary>
    public void bet(string number) {
        if (!isNext) {
            return;
        }
        bool silver = number[0] == 'A';
        int i = number[1] == '0' ? 9 : number[1] - '1';
        int[] selected = silver ? selectedNumbers : selectedNumbers2;
        int[] tickets = silver ? silverCounterNumebrs : goldenCounterNumbers;
        tickets[i] = selected[i] > 0 ? tickets[i] + 1 : 1;
        selected[i] = i + 1;
        (silver ? silverBalls : goldenBalls)[i] = 1;
        GameObject.Find("DisplayBalls").transform.Find(number.Substring(0, 1)).Find("ball" + number[1]).GetComponent<Image>().color = Color.white;
        Transform counter = GameObject.Find("Betpanel").transform.Find(number.Substring(0, 1)).Find((silver ? "Silver" : "Gold") + (i + 1));
        counter.GetChild(0).GetChild(0).GetComponent<Text>().text = tickets[i].ToString();
        if (tickets[i] == 1) {
            addItem();
            scrollContent.GetChild(scrollContent.childCount - 1).name = number;
        }
        Item row = scrollContent.Find(number).GetComponent<Item>();
        row.setNo(number);
        row.setQty(tickets[i]);
        row.setAmount(tickets[i] * 10);
        int total = 0;
        for (int t = 0; t < scrollContent.childCount; t++) {
            total += scrollContent.GetChild(t).GetComponent<Item>().getAmount();
        }
        GameObject.FindGameObjectsWithTag("total")[0].GetComponent<Text>().text = total.ToString();
    }
}
