using UnityEngine;

public class BarriersMovement : MonoBehaviour {

	Vector3 pos;

	// Use this for initialization
	void Start () {
		pos = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Position is cached once in Start, so the y test reads the starting y and never changes;
		// at or below 6 it sits at z -10 from the first frame.
		if (pos.y <= 6) {
			pos.z=-10;
		}
		transform.position=pos;
	}
}
