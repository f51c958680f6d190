/*
 * Walks the start screen: a guest picks avatar 2, a name is required before the main view opens,
 * and a reload of level 0 goes straight back to that view. A Facebook login without FB_FIRST_NAME
 * fails and leaves the background up; with a name it shows the user, starts their balance at 500
 * and keeps it across reloads.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartScreenTests
{
    [Fact]
    public void AGuestChoosesAnAvatarAndANameAndALaterLevel0SkipsToTheMainView()
    {
        Game.Start();
        Game.Run("Start PlayAsGuest");
        Assert.True(Game.Active("Avatar0") && Game.Active("Avatar3"));
        Assert.False(Game.Active("FbBtn") || Game.Active("GuestBtn") || Game.Active("Logo"));

        Game.Run("Start avat 2");
        Assert.Equal(2, GlobalValues.getPicIndex());
        Assert.True(Game.Active("InputField") && Game.Active("OKBtn"));
        Assert.False(Game.Active("Avatar2"));

        // Pressing OK with no name typed keeps the main view hidden and stores no user name.
        Game.Run("Start okBtnForEnter");
        Assert.False(Game.Active("RawImage"));
        Assert.Null(GlobalValues.getUsername());

        Game.Run("type NameText Ann", "Start okBtnForEnter");
        Assert.True(Game.Active("RawImage"));
        Assert.False(Game.Active("BackGround"));
        Assert.Equal("Ann", Game.Text("UsernameText"));
        Assert.Same(Game.Find("Start").GetComponent<StartManager>().mans[2], Game.Find("ProfilePic").GetComponent<Image>().sprite);

        Application.LoadLevel(0);
        // 0.04 seconds after loading level 0, the main view, the name and the avatar are already
        // restored.
        Engine.Play(0.04f);
        Assert.True(Game.Active("RawImage"));
        Assert.False(Game.Active("BackGround"));
        Assert.Equal("Ann", Game.Text("UsernameText"));
        Assert.Same(Game.Find("Start").GetComponent<StartManager>().mans[2], Game.Find("ProfilePic").GetComponent<Image>().sprite);
    }

    [Fact]
    public void FacebookLoginShowsTheUserAndKeepsTheirCoins()
    {
        Environment.SetEnvironmentVariable("FB_FIRST_NAME", null);
        Game.Start();
        // The coins pref is set before a reload so that level 0 reads it into totalCoin.
        PlayerPrefs.SetInt("coins", 250);
        Application.LoadLevel(0);
        Engine.Play(0.1f);
        Assert.Equal(250, MainScript.totalCoin);

        Game.Run("Facebook FbLogin", "wait 0.1");
        Assert.True(Game.Active("BackGround"));
        Assert.False(Game.Active("RawImage") || FbScript.isLoggedIn);

        Environment.SetEnvironmentVariable("FB_FIRST_NAME", "Eve");
        try
        {
            Game.Run("Facebook FbLogin", "wait 0.1");
            Assert.Equal("Eve", Game.Text("UsernameText"));
            Assert.Equal(128, Game.Find("ProfilePic").GetComponent<Image>().sprite.texture.width);
            Assert.False(Game.Active("BackGround"));
            Assert.True(Game.Active("RawImage"));
            Assert.Equal(500, PlayerPrefs.GetInt("Eve"));
            Assert.Equal(500, MainScript.totalCoin);

            // A saved balance of 800 is what the next load of level 0 shows, not the starting 500.
            PlayerPrefs.SetInt("Eve", 800);
            Application.LoadLevel(0);
            Engine.Play(0.1f);
            Assert.Equal(800, MainScript.totalCoin);
            Assert.Equal("Eve", Game.Text("UsernameText"));

            // setScr then queryScr print the user's name and a score of 11.
            string printed = Game.Printed(() => Game.Run("Facebook setScr", "Facebook queryScr", "wait 0.1"));
            Assert.Contains("Name is: Eve", printed);
            Assert.Contains("Score is: 11", printed);
        }
        finally
        {
            Environment.SetEnvironmentVariable("FB_FIRST_NAME", null);
        }
    }
}
