/*
 * Grows a barrier and moves it straight down each frame, putting it back at the top centre on
 * touching BarrierTrig and loading GameOver on touching Player.
 */
using UnityEngine;

public class MiddleBarrierMovement : MonoBehaviour {

	Vector3 pos;
	Vector3 size;
	float speed=5f;

	// Use this for initialization
	void Start () {
		pos = transform.position;
		size = transform.localScale;
		speed=.075f;
	}

	void OnTriggerEnter2D(Collider2D collider) {
		Debug.Log ("triggered middleeeeeeeeeeeeee "+collider.name);
		if (collider.name.Equals ("BarrierTrig")) {
			pos.x=0;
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
		// Not scaled by Time.deltaTime: with speed 0.075, scale grows 0.01875 and y drops 0.075
		// per frame.
		size.x += 0.25f * speed ;
		size.y += 0.25f * speed ;
		
		transform.localScale = size;
		pos.y -= speed;

		transform.position = pos;
	}
}
