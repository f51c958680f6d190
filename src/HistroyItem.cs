using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// History row filled with random digits 0 to 9 on start.
/// </summary>
public class HistroyItem : MonoBehaviour {

    public Text[] history;
    // Use this for initialization
    void Start() {
        for (int i = 0; i < history.Length; i++)
        {
            history[i].text = UnityEngine.Random.Range(0, 10).ToString();
        }
    }

    // Update is called once per frame
    void Update() {

    }
}
