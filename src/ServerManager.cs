using UnityEngine;
using UnityEngine.UI;

public class ServerManager : Photon.MonoBehaviour {
    [SerializeField]
    private Text status;

	// Use this for initialization
	void Start () {
        // Starts the Photon connection from the project's settings.
        PhotonNetwork.ConnectUsingSettings(string.Empty);
	}
	
	// Update is called once per frame
	void Update () {
        // Shows the detailed connection state, refreshed every frame.
        status.text = PhotonNetwork.connectionStateDetailed.ToString();
	}
}
