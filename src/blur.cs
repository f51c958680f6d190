using UnityEngine;
using UnityEngine.UI;

public class blur : MonoBehaviour {

	// Use this for initialization
	void Start () {
        blurImage();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void blurImage()
    {
        // A zero duration applies the white tint at once, and it ignores time scale, so it works
        // even while paused.
        GetComponent<Image>().CrossFadeColor(Color.white, 0f, true, true);
    }
}
