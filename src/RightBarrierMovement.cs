/*
 * Grows a barrier while moving it down and right each frame, putting it back at the top right on
 * touching BarrierTrig and loading GameOver on touching Player.
 */
using UnityEngine;

public class RightBarrierMovement : MonoBehaviour {
	
	Vector3 pos;
	Vector3 size;
	float speed=5f;
	
	// Use this for initialization
	void Start () {
		pos = transform.position;
		size = transform.localScale;
		// Replaces the initial 5, so each frame moves 0.075 down and 0.0525 right.
		speed=.075f;
	}

	void OnTriggerEnter2D(Collider2D collider) {
		Debug.Log ("triggered righttttttttt"+collider.name);
		if (collider.name.Equals ("BarrierTrig")) {
			pos.x=2.5f;
			pos.y=14.14075f;
			pos.z=0;
			transform.position=pos;
			size.x=.708f;
			size.y=.708f;
			size.z=.708f;
			transform.localScale=size;
		}
		if(collider.name.Equals("Player")){
			Application.LoadLevel("GameOver");
		}
	}
	
	// Update is called once per frame
	void Update () {
		size.x += 0.25f * speed ;
		size.y += 0.25f * speed ;
		
		transform.localScale = size;
		pos.y -= speed;
		pos.x += 0.7f*speed;
		transform.position = pos;
	}
}
