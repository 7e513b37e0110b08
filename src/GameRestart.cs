using UnityEngine;

public class GameRestart : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.R)) {
			// The score is static and survives scene loads, so it must be zeroed here.
			Application.LoadLevel("PlayGame");
			playerMovement.scor=0;
		}
		if (Input.GetKeyDown (KeyCode.Q)) {
			Application.Quit();
		}
	}
}
