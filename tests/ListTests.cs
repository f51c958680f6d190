/*
 * Fills three detail rows and checks that pressing one shows its ball, quantity and price and
 * selects only it, then adds and removes history rows and checks the list's height.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ListTests
{
    [Fact]
    public void ADetailRowShowsItsBetAndIsTheOnlyOneSelected()
    {
        Game.Start();
        var rows = Enumerable.Range(0, 3).Select(i => Game.Find("DetailContent").transform.GetChild(i).GetComponent<Item3>()).ToArray();
        for (int i = 0; i < 3; i++)
        {
            rows[i].setBall("A" + (i + 1));
            rows[i].setQty(i + 1);
            rows[i].setAmount(10 * (i + 1));
        }
        // Row 1 was given A2, quantity 2 and amount 20, which the detail texts must show.
        Game.Run("DetailContent/1 btbPress");
        Assert.Equal(new[] { "A2", "2", "20" }, new[] { Game.Text("DetailBallText"), Game.Text("DetailedQtyText"), Game.Text("DetailedPriceText") });
        Assert.Same(rows[1].selected, rows[1].GetComponent<Image>().sprite);

        Game.Run("DetailContent/2 btbPress");
        Assert.Equal("A3", Game.Text("DetailBallText"));
        Assert.Same(rows[2].selected, rows[2].GetComponent<Image>().sprite);
        Assert.Same(rows[1].unSelected, rows[1].GetComponent<Image>().sprite);
    }

    [Fact]
    public void AHistoryRowOfDigitsGrowsTheListAndRemovingItShrinksIt()
    {
        Game.Start();
        var content = Game.Find("HistoryContent").transform;
        Game.Run("History addItem", "History addItem");
        Assert.Equal(2, content.childCount);
        // Two rows give a height of 130 and one gives 60, so each row adds 70.
        Assert.Equal(130, ((RectTransform)content).sizeDelta.y);
        var row = content.GetChild(0);
        // Each history row holds digit texts from 0 to 9 and an index text equal to its own name.
        Assert.All(row.GetComponent<HistroyItem>().history, digit => Assert.InRange(int.Parse(digit.text), 0, 9));
        Assert.Equal(row.name, row.GetComponent<ScrollItem>().indexText.text);

        Game.Run("HistoryContent/0 OnRemoveMe");
        Assert.Equal(1, content.childCount);
        Assert.Equal(60, ((RectTransform)content).sizeDelta.y);
    }
}
