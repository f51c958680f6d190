/*
 * Shows and updates a coin balance kept in PlayerPrefs. It is stored under FbScript.username when
 * FbScript.isLoggedIn is set and under "coins" otherwise. claim() adds the number shown by the
 * HiddenText object, saves the total back to the same key, hides and disables the ResultClaim
 * button, plays the coin particles and blinks shine.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ClaimSpriteScript : MonoBehaviour
{
    public ParticleSystem coinsParticles;
    private bool shineStatus;
    public Text totalCoinText;
    private int totalCoins;
    private float time;
    private bool blinking;
    public GameObject shine;

	// Use this for initialization
	void Start ()
    {
        blinking = false;
        if(FbScript.isLoggedIn)
        {
            totalCoinText.text = PlayerPrefs.GetInt(FbScript.username).ToString();
            totalCoins = PlayerPrefs.GetInt(FbScript.username);
        }
        else
        {
            totalCoinText.text = PlayerPrefs.GetInt("coins").ToString();
            totalCoins = PlayerPrefs.GetInt("coins");
        }
    }
	
	// Update is called once per frame
	void Update ()
    {
        // claim resets time, so blinking stops on the first frame more than 1 s later. That is
        // after about ten toggles, and shine is left hidden.
        if(time > 1f && blinking)
        {
            blinking = false;
            CancelInvoke();
            shine.SetActive(false);
        }

        time += Time.deltaTime;
    }

    public void claim()
    {
        GameObject claimSprite = GameObject.Find("ResultClaim");
        GameObject textHold = GameObject.Find("HiddenText");
        string text = textHold.GetComponent<Text>().text;
        // Convert.ToInt32 throws if the text is not a whole number, and this happens before any
        // coins are added.
        int coins = Convert.ToInt32(text);
        totalCoins += coins;
        coinsParticles.Play();

        claimSprite.GetComponent<Image>().enabled = false;
        claimSprite.GetComponent<Button>().enabled = false;

        if(FbScript.isLoggedIn)
        {
            PlayerPrefs.SetInt(FbScript.username, totalCoins);
        }
        else
        {
            PlayerPrefs.SetInt("coins", totalCoins);
        }

        totalCoinText.text = totalCoins.ToString();
        InvokeRepeating("blinkShine", .1f, .1f);
        time = 0f;
        blinking = true;
        shineStatus = false;
    }

    void blinkShine()
    {
        if(shineStatus)
        {
            shine.SetActive(true);
        }
        else
        {
            shine.SetActive(false);
        }

        shineStatus = !shineStatus;
    }
}
