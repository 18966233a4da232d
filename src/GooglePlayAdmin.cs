using UnityEngine;
using GooglePlayGames;

public class GooglePlayAdmin : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Must run before Social calls so Social.Active is the Play Games platform.
		PlayGamesPlatform.Activate();
	}
	/// <summary>
	/// Silent sign-in from Start, after every Awake has activated the platform.
	/// </summary>
	void Start () {
		((PlayGamesPlatform)Social.Active).Authenticate(delegate(bool succes) {
		}, true);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
