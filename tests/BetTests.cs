/*
 * Places bets through the game's commands and checks the bet list, the total, the Silver3 counter
 * and a ball colour, then loads the draw and checks the result rows. Tickets on the same number
 * merge into one row at 10 coins each, and crossing a row out takes its tickets back.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BetTests
{
    /// <summary>
    /// Bet rows are children of BetContent named after their number, so A3's row is found by that
    /// name.
    /// </summary>
    static Item Row(string number) => Game.Find("BetContent").transform.Find(number).GetComponent<Item>();

    static Item2 Result(string ball) => Enumerable.Range(0, Game.Find("ResultContent").transform.childCount)
        .Select(i => Game.Find("ResultContent").transform.GetChild(i).GetComponent<Item2>()).Single(row => row.getBall() == ball);

    [Fact]
    public void TicketsMakeRowsAndATotalThatTheDrawPays()
    {
        Game.Start();
        Game.Run("Canvas bet A3", "Canvas bet A3", "Canvas bet B0");
        Assert.Equal(new object[] { "A3", 2, 20 }, new object[] { Row("A3").no.text, Row("A3").getQantity(), Row("A3").getAmount() });
        Assert.Equal(new object[] { "B0", 1, 10 }, new object[] { Row("B0").no.text, Row("B0").getQantity(), Row("B0").getAmount() });
        Assert.Equal("30", Game.Text("Total"));
        Assert.Equal("2", Game.Find("Silver3").transform.GetChild(0).GetChild(0).GetComponent<Text>().text);
        Assert.Equal(Color.white, Game.Find("DisplayBalls").transform.Find("B").Find("ball0").GetComponent<Image>().color);

        Game.LoadDraw();
        Game.Run("wait 100");
        Assert.Equal(2, Game.Find("ResultContent").transform.childCount);
        // Bet digit d watches ball (d + 9) % 10 of its set, so A3 is ball 2 of Balls and B0 is
        // ball 9 of Balls2; the 20 coins on A3 pay 200 if that ball was drawn and show -20
        // otherwise.
        Assert.Equal(Game.Drawn("Balls").Single() == 2 ? 200 : -20, Result("A3").getAmount());
        Assert.Equal(Game.Drawn("Balls2").Single() == 9 ? 100 : -10, Result("B0").getAmount());
        Assert.Equal(1, Result("B0").getQty());
    }

    [Fact]
    public void CrossTakesABetBackAndTheNextTicketCountsFromOne()
    {
        Game.Start();
        Game.Run("Canvas bet A3", "Canvas bet A3", "Canvas bet B0", "A3 cross");
        Assert.Equal("10", Game.Text("Total"));
        Assert.Equal("B0", Game.Find("BetContent").transform.GetChild(0).name);
        Assert.Equal(1, Game.Find("BetContent").transform.childCount);
        Assert.Equal("0", Game.Find("Silver3").transform.GetChild(0).GetChild(0).GetComponent<Text>().text);
        Assert.Equal(Color.black, Game.Find("DisplayBalls").transform.Find("A").Find("ball3").GetComponent<Image>().color);
        Assert.Equal(-1, MainScript.selectedNumbers[2]);

        Game.Run("Canvas bet A3");
        Assert.Equal(1, Row("A3").getQantity());
        Assert.Equal("20", Game.Text("Total"));
    }
}
