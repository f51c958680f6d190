/*
 * Checks the server status, the blur colour and AnimGirl's position, then on the draw the wheel's
 * speed and spin, and the Win image changing until Counter2 shows and then holding still.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SmallTests
{
    [Fact]
    public void TheServerStatusTheWheelAndTheSmallAnimationsPlay()
    {
        Game.Start();
        Assert.Equal("ConnectedToMaster", Game.Text("Status"));
        Assert.Equal(Color.white, Game.Find("Blur").GetComponent<Image>().color);
        Game.Run("wait 2");
        Assert.Equal(0, Game.Find("AnimGirl").transform.localPosition.x);

        Game.LoadDraw();
        float turned = Game.Find("Spinner").transform.localEulerAngles.z;
        Game.Run("click", "wait 1", "click");
        Assert.Equal(400, Game.Find("Wheel").GetComponent<Rigidbody2D>().angularVelocity);
        // Two clicks a second apart leave the spinner 5 × 52 = 260 degrees lower on z.
        Assert.Equal(turned - 5 * 52, Game.Find("Spinner").transform.localEulerAngles.z);

        var win = Game.Find("Win").GetComponent<Image>();
        var before = win.sprite;
        Game.Run("wait 0.1");
        Assert.NotSame(before, win.sprite);
        while (!Game.Active("Counter2"))
            Engine.Play(1);
        before = win.sprite;
        Game.Run("wait 1");
        Assert.Same(before, win.sprite);
    }
}
