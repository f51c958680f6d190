using UnityEngine;

public class CharacterAnimation : MonoBehaviour
{
    public Vector3 targetPosition;
    public float speed;

	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Moves at twice speed and stays put once targetPosition is reached.
        transform.localPosition = Vector3.MoveTowards(transform.localPosition, targetPosition, 2f * speed * Time.deltaTime);
    }
}
