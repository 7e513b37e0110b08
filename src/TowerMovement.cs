/*
 * Moves an object down and right while growing it, scaled by frame time, and returns it to a fixed
 * start at unit scale on any trigger contact.
 */
using UnityEngine;

public class TowerMovement : MonoBehaviour {

	Vector3 pos;
	Vector3 size;
	public float speed=5f;
	public float XMovement=1f;
	public float XVelo=.5f;

	// Use this for initialization
	void Start () {
		pos = transform.position;
		size = transform.localScale;
	}

	void OnTriggerEnter2D(Collider2D collider) {
		Debug.Log ("triggered "+collider.name);
		pos.x=5.3f;
		pos.y=14.04f;
		pos.z=-5;
		transform.position=pos;
		size = new Vector3(1f,1f,1f);
		transform.localScale=size;
	}
	
	// Update is called once per frame
	void Update () {
		size.x += 0.25f * speed * Time.deltaTime;
		size.y += 0.25f * speed * Time.deltaTime;

		transform.localScale = size;


		pos.y -= speed*Time.deltaTime;
		// With speed 5: 5 units per second down, 7.5 right, scale +1.25.
		pos.x +=1.5f*speed*Time.deltaTime ;
		transform.position = pos;
	}
}
