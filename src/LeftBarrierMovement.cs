/*
 * Moves a barrier down and left while growing it each frame, restarts it at the top on touching
 * BarrierTrig, and loads GameOver on touching Player.
 */
using UnityEngine;

public class LeftBarrierMovement : MonoBehaviour {
	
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
		Debug.Log ("triggered leftttttttttttt "+collider.name);
		if (collider.name.Equals ("BarrierTrig")) {
			// Cached pos and size are reset too; Update writes them back each frame.
			pos.x=-2.8f;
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
		pos.x -= 0.8f*speed;
		transform.position = pos;
	}
}
