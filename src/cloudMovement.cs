/*
 * Scrolls an object right at speed units per second and jumps it back to x -40 on any trigger
 * contact, keeping y and z.
 */
using UnityEngine;

public class cloudMovement : MonoBehaviour {

	Vector3 pos;
	public Vector3 velocityclud = Vector3.zero;
	public float speed=2f;
	
	// Use this for initialization
	void Start () {
		// velocityclud holds the position, not a velocity.
		velocityclud = transform.position;

	}

	 void OnTriggerEnter2D(Collider2D collider) {
		Debug.Log ("triggered "+collider.name);
		velocityclud.x=-40;
		Debug.Log("pos val "+pos.x);
		transform.position=velocityclud;
	}
	
	// Update is called once per frame
	void Update () {
		velocityclud.x += speed * Time.deltaTime;
		transform.position = velocityclud;
	}
}
