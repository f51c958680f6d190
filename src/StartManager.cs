/*
 * Drives the start screen. Start shows the last silver and golden results and, if GlobalValues
 * already holds a username, jumps straight to the logged-in view. Otherwise PlayAsGuest reveals
 * the avatar choices, and avat stores the picked index and shows the name input. okBtnForEnter
 * then saves the name and shows the logged-in view with the chosen picture.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartManager : MonoBehaviour {
    public GameObject[] avatars;
    public Sprite[] mans;
    public GameObject profilePic;
    public Text name;
    public GameObject inputField;
    public GameObject OKBtn;
    public static int activeUserSprite;
    public GameObject guestBtn;
    public Text[] dummyName;
    public GameObject animGirl;
    public GameObject fbBtn;
    public GameObject backGround;
    public GameObject rawImage;
    public GameObject logo;
    public Text usernameText;
    public Text lastResultSilver;
    public Text lastResultGolden;

    // Use this for initialization
    void Start () {
        lastResultGolden.text = GlobalValues.getLastGolden().ToString();
        lastResultSilver.text = GlobalValues.getLastSilver().ToString();
        Debug.Log(GlobalValues.getUsername());
        if (GlobalValues.getUsername() != null)//if the app is already logged in
        {
            // Same steps as okBtnForEnter: normal time scale, raw image shown, background hidden.
            Time.timeScale = 1;
            rawImage.SetActive(true);
            usernameText.text = GlobalValues.getUsername();
            backGround.SetActive(false);
            // -1 means no avatar was chosen, so the profile picture is left as it is.
            if (GlobalValues.getPicIndex() == -1)
            {
                return;
            }
            profilePic.GetComponent<Image>().sprite = mans[GlobalValues.getPicIndex()];
        } //else continue the flow
    }

    // Update is called once per frame
    void Update () {
		
	}
    public void PlayAsGuest()
    {
        for (int i = 0; i < avatars.Length; i++)
        {
            avatars[i].SetActive(true);
        }
        fbBtn.SetActive(false);
        guestBtn.SetActive(false);
        logo.SetActive(false);
    }
    public void FbLogin()
    {
    }
    public void okBtnForEnter()
    {
        // An empty name does nothing and leaves the input open.
        if(name.text == null || name.text == string.Empty)
        {
            return;
        }
        Time.timeScale = 1;
        rawImage.SetActive(true);
        GlobalValues.setUsername(name.text);
        usernameText.text = name.text;
        backGround.SetActive(false);
        // Uses the index avat stored in GlobalValues; it must be a valid index into mans.
        profilePic.GetComponent<Image>().sprite = mans[GlobalValues.getPicIndex()];
    }
    public void avat(int i)
    {
        // Kept both statically and in GlobalValues; okBtnForEnter reads it back from GlobalValues.
        activeUserSprite = i;
        Debug.Log("i");
        GlobalValues.setPicIndex(i);
        inputField.SetActive(true);
        OKBtn.SetActive(true);
        for (int avatarIndex = 0; avatarIndex < avatars.Length; avatarIndex++)
        {
            avatars[avatarIndex].SetActive(false);
        }
    }
}
