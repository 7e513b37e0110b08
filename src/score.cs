using UnityEngine;
 
public class score : MonoBehaviour {
     // Use this for initialization
     void Start () {
                         
	}
	// Update is called once per frame
	void Update () {
		// Reads the static score each frame, so no reference to the player is needed.
		guiText.text="Score :"+playerMovement.scor;
	}
}
