using Xunit;

public class RoundTests
{
    [Fact]
    public void AGuestPlaysARoundFromTheCountdownToTheResultPanel()
    {
        Game.Start();
        Game.EnterAsGuest("Bob");
        Assert.Equal("Bob", Game.Text("UsernameText"));
        if (!Game.PlayCountdown())
        {
            Assert.Equal(-1, GlobalValues.getIndex());
            return;
        }
        Game.Run("wait 100");
        Assert.Single(Game.Drawn("Balls"));
        Assert.Single(Game.Drawn("Balls2"));
        Assert.True(Game.Active("ResultPanel"));
    }
}
