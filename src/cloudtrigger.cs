/*
 * Logs the name of each collider entering this object's 2D trigger.
 */
using UnityEngine;
 
public class cloudtrigger : MonoBehaviour {
 
	 void OnTriggerEnter2D(Collider2D collider) {
		Debug.Log ("triggered "+collider.name);
	}
}
