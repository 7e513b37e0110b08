using UnityEngine;
 
public class gameoverdisplay : MonoBehaviour {
     // Use this for initialization
     void Start () {
                         
	}
	// Update is called once per frame
	void Update () {
		// The static score still holds the last game's value on the game over scene.
		guiText.text="Score "+playerMovement.scor;
	}
}
