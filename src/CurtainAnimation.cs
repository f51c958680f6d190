/*
 * Remembers the starting local position. While isOpen is set the object moves toward
 * targetPosition, and while isClose is set it moves back, at speed units per second. Other code
 * sets these flags, and neither flag clears itself on arrival.
 */
using UnityEngine;

public class CurtainAnimation : MonoBehaviour
{
    public float speed;
    public Vector3 targetPosition;
    public bool isOpen;
    public bool isClose;
    private Vector3 currPosition;
    
	// Use this for initialization
	void Start ()
    {
        isOpen = false;
        isClose = false;
        currPosition = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(isOpen)
        {
            transform.localPosition = Vector3.MoveTowards(transform.localPosition, targetPosition, speed * Time.deltaTime);
        }

        if(isClose)
        {
            transform.localPosition = Vector3.MoveTowards(transform.localPosition, currPosition, speed * Time.deltaTime);
        }
	}
}
