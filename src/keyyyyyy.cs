using UnityEngine;

public class keyyyyyy : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		// Shows the right-lane key every frame.
		guiText.text = ""+playerMovement.kechar3;
	}
}
