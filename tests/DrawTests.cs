/*
 * Bets, loads the draw and follows it frame by frame: the falling order of the ten balls, the win
 * sound, the curtains, cards and marker, then the result list with its win, loss and single claim,
 * the replay to level 0 and each card's frames. Rows and balls share indexes: digit d is index (d
 * + 9) % 10, so A1 is 0 and A0 is 9.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DrawTests
{
    static void PlayUntil(Func<bool> done)
    {
        // The 5000-frame cap makes a condition that never holds fail the assertion below instead
        // of hanging.
        for (int frame = 0; frame < 5000 && !done(); frame++)
            Engine.Frame();
        Assert.True(done());
    }

    [Fact]
    public void TheDrawDropsTheBallsCountsDownPicksOneBallARoundAndShowsTheResult()
    {
        Game.Start();
        foreach (char n in "1234567890")
            Game.Run("Canvas bet A" + n);
        Game.LoadDraw();
        var fallen = new List<string>();
        bool counted = false;
        var marker = new List<float>();
        // Console output is captured so that the win sound can be counted: exactly one "play
        // LotteryWin" must be printed.
        string printed = Game.Printed(() =>
        {
            Engine.Frame();
            PlayUntil(() =>
            {
                // A ball is added on the first frame its y is below 3, so the list keeps the order
                // in which they fall.
                foreach (var ball in Enumerable.Range(0, 10).Select(i => Game.Find("Balls").transform.GetChild(i)))
                    if (ball.localPosition.y < 3 && !fallen.Contains(ball.name))
                        fallen.Add(ball.name);
                counted |= GameObject.Find("Counter") != null;
                return GameScript.ballIndex >= 0;
            });
            PlayUntil(() => Game.Active("LeftCard"));
            Assert.Equal(-6, Game.Find("LeftCurtain").transform.localPosition.x);
            PlayUntil(() => Game.Active("RightCard"));
            for (int frame = 0; frame < 100; frame++)
            {
                Engine.Frame();
                marker.Add(Game.Find("YouLost2").transform.localPosition.y);
            }
        });
        Assert.Equal(new[] { "Ball10", "Ball1", "Ball2", "Ball3", "Ball4", "Ball9", "Ball6", "Ball7", "Ball8", "Ball5" }, fallen);
        Assert.True(counted);
        Assert.Single(Regex.Matches(printed, "play LotteryWin"));
        Assert.Equal(70, Game.Find("YouLost").transform.localPosition.y);
        // The marker must dip to -9.99 or lower and end more than 10 above that low point.
        Assert.True(marker.Min() <= -9.99f && marker.Last() > marker.Min() + 10);
        Assert.Single(Game.Drawn("Balls"));
        Assert.Single(Game.Drawn("Balls2"));

        Game.Run("wait 30");
        Assert.Equal(-2, Game.Find("LeftCurtain").transform.localPosition.x);
        Assert.Equal(2, Game.Find("RightCurtain").transform.localPosition.x);
        Assert.False(Game.Active("LeftCard") || Game.Active("RightCard"));
        Assert.True(Game.Active("ResultPanel") && Game.Active("ResultBackGround"));
    }

    [Theory]
    [InlineData(null)]
    [InlineData("Eve")]
    public void TheResultListPaysEachBetAndAWinIsClaimedOnce(string user)
    {
        // FB_FIRST_NAME decides the login: null plays without a user, so the balance is kept under
        // "coins", while a name makes the login succeed and becomes the prefs key; finally clears
        // it for later tests.
        Environment.SetEnvironmentVariable("FB_FIRST_NAME", user);
        try
        {
            Game.Start();
            if (user != null)
                Game.Run("Facebook FbLogin", "wait 0.1");
            foreach (char n in "1234567890")
                Game.Run("Canvas bet A" + n);
            Game.Run("Canvas bet B0");
            MainScript.totalCoin = 730;
            Game.LoadDraw();
            Game.Run("wait 100");
        }
        finally
        {
            Environment.SetEnvironmentVariable("FB_FIRST_NAME", null);
        }
        var rows = Game.Find("ResultContent").transform;
        Assert.Equal(new[] { "A1", "A2", "A3", "A4", "A5", "A6", "A7", "A8", "A9", "A0", "B0" },
            Enumerable.Range(0, rows.childCount).Select(i => rows.GetChild(i).GetComponent<Item2>().ball.text));
        string key = user ?? "coins";
        // The 730 set on totalCoin before the draw is found saved under the key afterwards.
        Assert.Equal(730, PlayerPrefs.GetInt(key));

        int won = Game.Drawn("Balls").Single();
        // Any other ball loses; e.g. a win on ball 9 makes ball 0 the losing one.
        int lost = (won + 1) % 10;
        var claim = Game.Find("ResultClaim");
        Game.Run("ResultContent/" + lost + " btnPress");
        Assert.Equal("You Lose", Game.Text("ResultAmoutText"));
        Assert.False(claim.GetComponent<Image>().enabled || claim.GetComponent<Button>().enabled);
        Game.Run("ResultContent/" + won + " btnPress");
        Assert.Equal("You Win", Game.Text("ResultAmoutText"));
        Assert.Equal("1", Game.Text("ResultQuantity"));
        Assert.True(claim.GetComponent<Image>().enabled && claim.GetComponent<Button>().enabled);

        Game.Run("Claim claim");
        // One 10-coin ticket on the drawn ball pays 100, so claiming takes the balance from 730 to
        // 830, and the claim button is then disabled so the win is taken once.
        Assert.Equal(830, PlayerPrefs.GetInt(key));
        Assert.Equal("830", Game.Text("TotalCoins"));
        Assert.False(claim.GetComponent<Image>().enabled || claim.GetComponent<Button>().enabled);

        // GameScript.claim adds to the balance kept under the player's key when the draw began.
        Game.Run("type ResultAmoutText 100", "Game claim");
        // Worked: 0 + 100 = 100 without a user, 500 + 100 = 600 with one.
        Assert.Equal((user == null ? 0 : 500) + 100, PlayerPrefs.GetInt(key));
    }

    [Fact]
    public void ReplayOpensLevel0AgainWithTheNameTheLastBallsAndOneMusic()
    {
        Game.Start();
        Game.EnterAsGuest("Bob");
        Game.Run("Canvas bet A1");
        Game.LoadDraw();
        Game.Run("wait 100");
        // The last-draw labels show the ball index plus one, so ball 0 appears as 1.
        int silver = Game.Drawn("Balls").Single() + 1, golden = Game.Drawn("Balls2").Single() + 1;

        Game.Run("Game Replay");
        Assert.Equal(silver.ToString(), Game.Text("LastSilver"));
        Assert.Equal(golden.ToString(), Game.Text("LastGolden"));
        Assert.True(Game.Active("RawImage"));
        Assert.Equal("Bob", Game.Text("UsernameText"));
        Assert.Single(Engine.Objects(true), g => g.name == "BGM");
        Assert.Equal(-1, MainScript.selectedNumbers[0]);
        Game.Run("Canvas bet A2");
        Assert.Equal("10", Game.Text("Total"));
    }

    [Fact]
    public void TheCardOfTheDrawnBallStepsThroughItsFramesAndStandsStillAfterNineSeconds()
    {
        Game.Start();
        Game.LoadDraw();
        Engine.Frame();
        var template = Game.Find("LeftCard");
        var card = template.GetComponent<CardDisplayAnimation>();
        var frames = new[] { card.one, card.two, card.three, card.four, card.five, card.six, card.seven, card.eight, card.nine, card.zero };
        for (int ball = 0; ball < 10; ball++)
        {
            // Setting ballIndex before cloning the hidden template makes each copy play that
            // ball's frames.
            GameScript.ballIndex = ball;
            var shown = UnityEngine.Object.Instantiate(template);
            shown.SetActive(true);
            var seen = new HashSet<Sprite>();
            // Ball 0 runs 460 frames, long enough to reach the stand-still of the test name, and
            // then must keep one sprite for another second; the other balls run 50 frames.
            for (int frame = 0; frame < (ball == 0 ? 460 : 50); frame++)
            {
                Engine.Frame();
                seen.Add(shown.GetComponent<Image>().sprite);
            }
            Assert.True(seen.SetEquals(frames[ball]));
            if (ball == 0)
            {
                var still = shown.GetComponent<Image>().sprite;
                Engine.Play(1);
                Assert.Same(still, shown.GetComponent<Image>().sprite);
            }
            UnityEngine.Object.Destroy(shown);
        }
    }
}
