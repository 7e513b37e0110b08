using UnityEngine;
 
public class keyyyymid : MonoBehaviour {
     // Use this for initialization
     void Start () {
                         
	}
	// Update is called once per frame
	void Update () {
		// Shows kechar1, the key that moves to x -15.
		guiText.text=""+playerMovement.kechar1;
	}
}
