/*
 * Plays a whole guest round: name entry, countdown and draw, ending with one ball per set and the
 * result panel.
 */
using Xunit;

public class RoundTests
{
    [Fact]
    public void AGuestPlaysARoundFromTheCountdownToTheResultPanel()
    {
        Game.Start();
        Game.EnterAsGuest("Bob");
        Assert.Equal("Bob", Game.Text("UsernameText"));
        Game.PlayCountdown();
        Game.Run("wait 100");
        Assert.Single(Game.Drawn("Balls"));
        Assert.Single(Game.Drawn("Balls2"));
        Assert.True(Game.Active("ResultPanel"));
    }
}
