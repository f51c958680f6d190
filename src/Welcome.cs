/*
 * Two seconds after start, fades this object's sprite to transparent and then tells both curtains
 * to open.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Welcome : MonoBehaviour {
    public GameObject leftCurtain;
    public GameObject rightCurtain;
    

    // Use this for initialization
    void Start () {
        Invoke("StartFade", 2);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void StartFade()
    {
        StartCoroutine(fade());
    }
    IEnumerator fade()
    {
        Color temp = gameObject.GetComponent<SpriteRenderer>().color;
        while (gameObject.GetComponent<SpriteRenderer>().color.a > 0)
        {
            // Alpha drops by 1 per second of frame time, so full opacity clears in about one
            // second; the loop ends once the renderer's alpha reaches zero or below.
            temp.a -= Time.deltaTime;
            gameObject.GetComponent<SpriteRenderer>().color = temp;
            yield return null;
        }
        leftCurtain.GetComponent<CurtainAnimation>().isOpen = true;
        rightCurtain.GetComponent<CurtainAnimation>().isOpen = true;
        yield return null;
    }
}
