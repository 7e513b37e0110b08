using UnityEngine;

/// <summary>
/// Enter begins play and Q quits; Quit has no effect in the editor, hence the log.
/// </summary>
public class StartGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Return)) {
			Application.LoadLevel("PlayGame");
		}

		if (Input.GetKeyDown (KeyCode.Q)) {
			Application.Quit();
			Debug.Log("Quit......................");
		}
	}
}
