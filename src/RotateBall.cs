using UnityEngine;

public class RotateBall : MonoBehaviour {
	// Update is called once per frame
	void Update () {
        // Turns 5 degrees clockwise each frame, so spin speed follows frame rate.
        transform.Rotate(0, 0, -5);
    }
}
