using UnityEngine;
 
public class keyyyyyyleft : MonoBehaviour {
     // Use this for initialization
     void Start () {
                         
	}
	// Update is called once per frame
	void Update () {
		// Shows kechar2, the key that moves to x 0.
		guiText.text=""+playerMovement.kechar2;
	}
}
