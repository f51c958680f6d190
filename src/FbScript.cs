/*
 * Drives Facebook sign-in and sets the shared coin state. Awake starts the SDK, and its init
 * callback and the login callback from FbLogin both lead to dealWithFBMenus. For a signed-in user
 * that requests the profile picture and first name. Without a session, SetInit loads the guest
 * balance from "coins" instead. DisplayUsername publishes the static username and isLoggedIn that
 * other scripts read, loads that user's balance, hides the start panel and unpauses the game.
 */
using UnityEngine;
using Facebook.Unity;
using System.Collections;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using System.Collections.Generic;

public class FbScript : MonoBehaviour
{
    public GameObject dialogProfilepic;
    public static bool isLoggedIn;
    public static string username;
    public GameObject startPanel;
    public Text usernameText;
    public GameObject rawImage;
    // Use this for initialization

    void Awake()
    {
        FB.Init(SetInit, onHideUnity, null);
    }

    void Start()
    {
        // Start clears the static flag, so it becomes true only through a successful
        // DisplayUsername.
        isLoggedIn = false;
    }

    void SetInit()
    {
        if (FB.IsLoggedIn)
        {
            Debug.Log("FB is Logged In");
        }
        else
        {
            MainScript.totalCoin = PlayerPrefs.GetInt("coins");
            MainScript.coinsSet = true;
            Debug.Log("FB is not Logged in");
        }
        dealWithFBMenus(FB.IsLoggedIn);
    }

    void onHideUnity(bool isGameShown)
    {
        if (!isGameShown)
        {
            // The game is paused while the SDK hides it and resumed when it is shown again.
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }

    public void FbLogin()
    {
        List<string> permissions = new List<string>();
        permissions.Add("public_profile");
        FB.LogInWithReadPermissions(permissions, AuthCallBack);
    }

    void AuthCallBack(IResult res)
    {
        if (res.Error != null)
        {
            Debug.Log(res.Error);
        }
        else
        {
            if (FB.IsLoggedIn)
            {
                Debug.Log("Fb Is Logged in");
            }
            else
            {
                Debug.Log("FB is not Logged In");
            }
            dealWithFBMenus(FB.IsLoggedIn);           
        }
    }

    void dealWithFBMenus(bool isLoggedIn)
    {
        if (isLoggedIn)
        {
            FB.API("/me/picture?type=square&height=128&width=128", HttpMethod.GET, DisplayProfile);
            FB.API("/me?fields=first_name", HttpMethod.GET, DisplayUsername);

        }
        else
        {
        }
    }

    void DisplayUsername(IResult result)
    {
        if (result.Error == null)
        {
            // Adding the value to an empty string turns it into a string, and a null value gives
            // an empty name.
            username = "" + result.ResultDictionary["first_name"];
            Debug.Log(username);
            usernameText.text = username;
            GlobalValues.setUsername(username);
            GlobalValues.setPicIndex(-1);
            isLoggedIn = true;
            MainScript.totalCoin = PlayerPrefs.GetInt(username);
            // PlayerPrefs.GetInt returns 0 for a missing key. So both a first-time user and one
            // with a stored balance of 0 start with 500 coins, saved under their first name.
            if(MainScript.totalCoin == 0)
            {
                MainScript.totalCoin = 500;
                PlayerPrefs.SetInt(username, MainScript.totalCoin);
            }
            MainScript.coinsSet = true;
            startPanel.SetActive(false);
            rawImage.SetActive(true);
            Time.timeScale = 1;
        }
        else
        {
            Debug.Log(result.Error);
        }
    }

    void DisplayProfile(IGraphResult res)
    {
        Image image = dialogProfilepic.GetComponent<Image>();
        if (res.Error != null)
        {
            Debug.Log(res.Error);
        }
        else
        {
            // The 128 by 128 rect matches the size requested from the picture endpoint. The
            // default Vector2 puts the pivot at the bottom-left corner.
            image.sprite = Sprite.Create(res.Texture, new Rect(0, 0, 128, 128), new Vector2());
        }
        
    }
    public void queryScr()
    {
        FB.API("/app/scores?fields=score,user.limit(30)", HttpMethod.GET, getScoreCallBack);
    }

    void getScoreCallBack(IResult res)
    {
        if (res.Error != null)
        {
            Debug.Log(res.Error);
            return;
        }
        IDictionary<string, object> dict = res.ResultDictionary;
        // Expects data to be a list of entries, each holding a score and a nested user dictionary
        // with a name. Any other shape makes these casts throw.
        var list = (List<object>)dict["data"];
        foreach(object user in list)
        {
            Dictionary<string, object> user1 = (Dictionary<string, object>)user;
            Dictionary<string,object> dict2 = (Dictionary<string, object>)user1["user"];
            Debug.Log("Name is: " + dict2["name"]);
            Debug.Log("Score is: " + user1["score"]);
        }
        
    }

    public void setScr()
    {
        var scoreData = new Dictionary<string, string>();
        scoreData["score"] = "11";

        FB.API("/me/scores", HttpMethod.POST, APICallback, scoreData);
    }

    void APICallback(IResult res)
    {
        Debug.Log(res.RawResult);
    }

}
