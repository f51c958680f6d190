using UnityEngine;

public class Wheel : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButtonDown(0))
        {
            // Each left click or touch adds 200 torque for that frame.
            GetComponent<Rigidbody2D>().AddTorque(200);
        }

    }
}
