/*
 * Picks a sprite sequence from the static GameScript.ballIndex, with 0 mapped to one, 1 to two and
 * so on, up to 9 mapped to zero. It flips through the frames every 0.1 s and stops all scheduled
 * calls after 9 s. Any other ballIndex leaves the current sprite unchanged. Setting the public
 * fade flag starts a coroutine that lowers the image alpha and then deactivates the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CardDisplayAnimation : MonoBehaviour
{
    public bool fade;
    public Sprite[] one;
    public Sprite[] two;
    public Sprite[] three;
    public Sprite[] four;
    public Sprite[] five;
    public Sprite[] six;
    public Sprite[] seven;
    public Sprite[] eight;
    public Sprite[] nine;
    public Sprite[] zero;

    /// <summary>
    /// Holds the next frame to show. Start shows frame 0 and leaves this at 1.
    /// </summary>
    private int index;

    // Use this for initialization
    void Start()
    {
        fade = false;
        index = 0;

        switch(GameScript.ballIndex)
        {
            case 1:
                GetComponent<Image>().sprite = two[index];
                break;
            case 2:
                GetComponent<Image>().sprite = three[index];
                break;
            case 3:
                GetComponent<Image>().sprite = four[index];
                break;
            case 4:
                GetComponent<Image>().sprite = five[index];
                break;
            case 5:
                GetComponent<Image>().sprite = six[index];
                break;
            case 6:
                GetComponent<Image>().sprite = seven[index];
                break;
            case 7:
                GetComponent<Image>().sprite = eight[index];
                break;
            case 8:
                GetComponent<Image>().sprite = nine[index];
                break;
            case 9:
                GetComponent<Image>().sprite = zero[index];
                break;
            case 0:
                GetComponent<Image>().sprite = one[index];
                break;
        }

        index++;

        // After 9 s this cancels every pending Invoke on this component, including the repeating
        // animation call.
        InvokeRepeating("animation", 0.1f, 0.1f);
        Invoke("cancel", 9f);
    }

    void cancel()
    {
        CancelInvoke();
    }

    void animation()
    {
        // Frames run 0 through 6 before wrapping, so each array needs at least seven sprites.
        // Trace: frame 0 shows at start, frames 1 to 6 show from 0.1 to 0.6 s, then index reaches
        // 7 and at 0.7 s wraps back to frame 0.
        if (index > 6)
        {
            index = 0;
        }

        switch (GameScript.ballIndex)
        {
            case 1:
                GetComponent<Image>().sprite = two[index];
                break;
            case 2:
                GetComponent<Image>().sprite = three[index];
                break;
            case 3:
                GetComponent<Image>().sprite = four[index];
                break;
            case 4:
                GetComponent<Image>().sprite = five[index];
                break;
            case 5:
                GetComponent<Image>().sprite = six[index];
                break;
            case 6:
                GetComponent<Image>().sprite = seven[index];
                break;
            case 7:
                GetComponent<Image>().sprite = eight[index];
                break;
            case 8:
                GetComponent<Image>().sprite = nine[index];
                break;
            case 9:
                GetComponent<Image>().sprite = zero[index];
                break;
            case 0:
                GetComponent<Image>().sprite = one[index];
                break;
        }

        index++;
    }

    // Update is called once per frame
    void Update()
    {
        // The flag is reset at once, so a single request starts only one fade coroutine.
        if (fade)
        {
            fade = false;
            StartCoroutine(fadeRoutine());
        }
    }



    IEnumerator fadeRoutine()
    {
        while (GetComponent<Image>().color.a > 0f)
        {
            Color col = GetComponent<Image>().color;
            // Alpha drops by the frame time, so from full opacity the fade takes about one second
            // whatever the frame rate.
            col.a -= Time.deltaTime;
            GetComponent<Image>().color = col;
            yield return null;
        }

        gameObject.SetActive(false);
        yield return null;
    }
}
