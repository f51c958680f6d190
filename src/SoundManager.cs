/*
 * Plays one-shot UI sounds from button handlers and keeps a single background music object alive
 * across scene loads.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
    public  AudioSource back;
    public  AudioSource btnClick;
    public  AudioSource login;
    public  AudioSource characterSel;
    public  AudioSource settingsBtn;
    public  AudioSource plusMinus;
    public  AudioSource spinner;
    public GameObject bgm;
    public  AudioSource historySound;
    public  AudioSource lotteryWin;


    private static GameObject avoidDuplicate;
    // Use this for initialization
    void Start () {
        // bgm survives scene loads, and the static field remembers the first one, so a
        // SoundManager created on a later load destroys its own copy and only one track plays.
        // Unity's null check also treats a destroyed stored object as null, which lets a new bgm
        // take over.
        DontDestroyOnLoad(bgm);
        if (avoidDuplicate == null)
        {
            avoidDuplicate = bgm;
        }
        else
        {
            Destroy(bgm);
        }
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void onBallBtnClick()
    {
        btnClick.Play();
    }
    public void characterSelection()
    {
        characterSel.Play();
    }
    public void loginOrGuestSelection()
    {
        login.Play();
    }
    public void plusMinusSound()
    {
        plusMinus.Play();
    }
    public void spinnerSound()
    {
        spinner.Play();
    }
    public void historySoundBtn()
    {
        historySound.Play();
    }
    public void backBtn()
    {
        back.Play();
    }
    public void settingBtnSound()
    {
        settingsBtn.Play();
    }
    public void winner()
    {
        lotteryWin.Play();
    }
}
