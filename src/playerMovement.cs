/*
 * Moves the player between three lanes on letter keys and rerolls the letters after each move.
 * Three distinct lowercase letters are kept in static fields so other scripts can show them, and a
 * static score counts moves; touching an object named barri loads GameOver. The key pressed sets x
 * to -15, 0 or 15, plays a sound, and draws a new set, each letter differing from its previous
 * value and from the others.
 */
using UnityEngine;

public class playerMovement : MonoBehaviour {

	public AudioSource audio;
	public AudioClip moveSound;
	public static char kechar1;
	public static char kechar2;
	public static char kechar3;
	/// <summary>
	/// Static, so it outlives scene loads; the R key handler in GameRestart sets it back to 0.
	/// </summary>
	public static int scor=0;
	int randNum1;
	int randNum2;
	int randNum3;
	/// <summary>
	/// The prevNum fields are instance fields, so they start at 0 in each new scene, matching no
	/// letter code.
	/// </summary>
	int prevNum1;
	int prevNum2;
	int prevNum3;

	Vector3 pos;

	/// <summary>
	/// Picks a lowercase letter code from 97 to 122, other than prevNum's letter.
	/// </summary>
	int getNewKey(int prevNum)
	{
		// num % 26 is 0 to 25, so adding 97 gives 'a' to 'z'; e.g. num 30 gives 4 + 97 = 101, 'e'.
		int num = Random.Range (0, 999999);
		while(num % 26 + 97==prevNum)
			 num = Random.Range (0, 999999);
		return num % 26 + 97;
	}
	// Use this for initialization
	void Start () {
		pos = transform.position;
		randNum1 = getNewKey (prevNum1);
		randNum2 = getNewKey (prevNum2);
		randNum3 = getNewKey (prevNum3);
		// Only randNum2 and then randNum3 are redrawn, so the three letters end distinct.
		while (randNum1 == randNum2)
			randNum2 = getNewKey (prevNum2);
		while (randNum1 == randNum3 || randNum2 == randNum3)
			randNum3 = getNewKey (prevNum3);
		prevNum1 = randNum1;
		prevNum2 = randNum2;
		prevNum3 = randNum3;

		kechar1=(char)randNum1;
		kechar2=(char)randNum2;
		kechar3=(char)randNum3;
		Debug.Log(kechar1+"  "+kechar2+"   "+kechar3);
	}

	void OnTriggerEnter2D(Collider2D collider) {
		if (collider.name.Equals ("barri")) {
			Application.LoadLevel("GameOver");
		}
	}
	
	// Update is called once per frame
	void Update () {
		// One move a frame: the new letters are tested from the next frame on.
		if (Input.GetKeyDown (kechar1.ToString ())) {
			// Lane x is set absolutely, so pressing the current lane's letter still scores.
			pos.x=-15f;
			scor++;
			audio.PlayOneShot(moveSound);
			randNum1 = getNewKey (prevNum1);
			randNum2 = getNewKey (prevNum2);
			randNum3 = getNewKey (prevNum3);
			while (randNum1 == randNum2)
				randNum2 = getNewKey (prevNum2);
			while (randNum1 == randNum3 || randNum2 == randNum3)
				randNum3 = getNewKey (prevNum3);
			prevNum1 = randNum1;
			prevNum2 = randNum2;
			prevNum3 = randNum3;
			
			kechar1=(char)randNum1;
			kechar2=(char)randNum2;
			kechar3=(char)randNum3;
			Debug.Log(kechar1+"  "+kechar2+"   "+kechar3);
		}

		else if (Input.GetKeyDown (kechar2.ToString ())) {
			pos.x=0f;
			scor++;
			audio.PlayOneShot(moveSound);
			randNum1 = getNewKey (prevNum1);
			randNum2 = getNewKey (prevNum2);
			randNum3 = getNewKey (prevNum3);
			while (randNum1 == randNum2)
				randNum2 = getNewKey (prevNum2);
			while (randNum1 == randNum3 || randNum2 == randNum3)
				randNum3 = getNewKey (prevNum3);
			prevNum1 = randNum1;
			prevNum2 = randNum2;
			prevNum3 = randNum3;
			
			kechar1=(char)randNum1;
			kechar2=(char)randNum2;
			kechar3=(char)randNum3;
			Debug.Log(kechar1+"  "+kechar2+"   "+kechar3);
		}
		
		else if (Input.GetKeyDown (kechar3.ToString ())) {
			pos.x=15f;
			scor++;
			audio.PlayOneShot(moveSound);
			randNum1 = getNewKey (prevNum1);
			randNum2 = getNewKey (prevNum2);
			randNum3 = getNewKey (prevNum3);
			while (randNum1 == randNum2)
				randNum2 = getNewKey (prevNum2);
			while (randNum1 == randNum3 || randNum2 == randNum3)
				randNum3 = getNewKey (prevNum3);
			prevNum1 = randNum1;
			prevNum2 = randNum2;
			prevNum3 = randNum3;
			
			kechar1=(char)randNum1;
			kechar2=(char)randNum2;
			kechar3=(char)randNum3;
			Debug.Log(kechar1+"  "+kechar2+"   "+kechar3);
		}
		 transform.position = pos;
	}
}
