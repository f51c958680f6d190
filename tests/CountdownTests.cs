/*
 * Starts the game, checks the draw times and the remaining-time text, then plays whole seconds
 * until bets close, checks that a bet is refused and follows the NoMoreBets banner down and out
 * before the countdown loads the draw.
 */
using UnityEngine;
using Xunit;

public class CountdownTests
{
    [Fact]
    public void TheCountdownShowsTheDrawTimesClosesBetsInTheLastMinuteAndLoadsTheDraw()
    {
        Game.Start();
        int index = GlobalValues.getIndex();
        Assert.Equal(GlobalValues.endTiming[index], Game.Text("DrawTime"));
        Assert.Equal(GlobalValues.endTiming[(index + 1) % GlobalValues.endTiming.Length], Game.Text("NextDrawTime"));
        var girl = Game.Find("Girl").GetComponent<GirlAnimation>();
        var sprite = Game.Find("Girl").GetComponent<SpriteRenderer>();
        // timeInSeconds is read before the one-second wait, and the text must show two less, e.g.
        // 125 gives 123 and "2:03".
        int left = girl.timeInSeconds - 2;
        Game.Run("wait 1");
        Assert.Equal($"{left / 60}:{left % 60:00}", Game.Text("RemainingTime"));
        Assert.Contains(sprite.sprite, girl.girls);

        while (!Game.Active("NoMoreBets"))
            Engine.Play(1);
        Assert.False(MainScript.isNext || MainScript.buyMoreCheck);
        Game.Run("Canvas bet A3");
        Assert.Equal("0", Game.Text("Total"));
        Assert.Equal(0, Game.Find("BetContent").transform.childCount);
        Game.Run("wait 0.2");
        Assert.Contains(sprite.sprite, girl.girls2);
        // The banner's y lies within 26–599 after 0.2 s, within 20–26 two seconds later, and at
        // most -818 after six more.
        Assert.InRange(Game.Find("NoMoreBets").transform.localPosition.y, 26, 599);
        Game.Run("wait 2");
        Assert.InRange(Game.Find("NoMoreBets").transform.localPosition.y, 20, 26);
        Game.Run("wait 6");
        Assert.True(Game.Find("NoMoreBets").transform.localPosition.y <= -818);

        Game.PlayCountdown();
    }
}
