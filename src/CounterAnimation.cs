/*
 * Plays a click at start, then every second shows the next counter sprite with another click.
 * After the last sprite it waits 2 s, calls gameScript.Play and destroys itself. With three
 * sprites, Play runs at about 5 s.
 */
using UnityEngine;

public class CounterAnimation : MonoBehaviour
{
    public Sprite[] counter;
    private int index;
    public GameScript gameScript;
    public float destTime;
    public SoundManager sound;

    // Use this for initialization
    void Start ()
    {
        index = 0;
        InvokeRepeating("CounterAnim", 1f, 1f);
        sound.onBallBtnClick();
    }

    void CounterAnim()
    {
        sound.onBallBtnClick();
        GetComponent<SpriteRenderer>().sprite = counter[index];
        index++;

        if(index == counter.Length)
        {
            index = 0;
            CancelInvoke("CounterAnim");
            Invoke("DestroyCounter", 2f);
        }

    }

    void DestroyCounter()
    {
        gameScript.Play();
        Destroy(gameObject);
    }
}
