// The engine's part that the scene files and the player window would do: lays out the three levels
// and runs their frames with the keys typed in the terminal.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;

public static class Program {

	// An object with a box collider of this size.
	public static GameObject Put (string name, float x, float y, float width, float height) {
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, y, 0);
		o.transform.localScale = new Vector3 (width, height, 1);
		o.AddComponent<Collider2D> ();
		return o;
	}

	// A barrier on its lane's line, d below the spawn point, grown as far as it has come.
	static GameObject Barrier (float spawnX, float drift, float d) {
		float size = .708f + .25f * d;
		return Put ("barri", spawnX + drift * d, 14.14075f - d, size, size);
	}

	static void Label<T> (string name) where T : MonoBehaviour, new() {
		GameObject o = new GameObject (name);
		o.AddComponent<GUIText> ();
		o.AddComponent<T> ();
	}

	public static void Levels () {
		Engine.levels["Title"] = () => new GameObject ("title").AddComponent<StartGame> ();
		Engine.levels["PlayGame"] = () => {
			GameObject player = Put ("Player", 0, -2, 2, 2);
			playerMovement movement = player.AddComponent<playerMovement> ();
			movement.audio = player.AddComponent<AudioSource> ();
			movement.moveSound = new AudioClip { name = "move" };
			Barrier (0, 0, 0).AddComponent<MiddleBarrierMovement> ();
			Barrier (-2.8f, -.8f, 6.3f).AddComponent<LeftBarrierMovement> ();
			Barrier (2.5f, .7f, 12.6f).AddComponent<RightBarrierMovement> ();
			Put ("BarrierTrig", 0, -8, 100, 1);
			Put ("tower", 5.3f, 14.04f, 1, 1).AddComponent<TowerMovement> ();
			GameObject cloud = Put ("cloud", -40, 20, 4, 2);
			cloud.AddComponent<cloudMovement> ();
			cloud.AddComponent<cloudlooper> ();
			Put ("cloudtrigger", 40, 20, 1, 4).AddComponent<cloudtrigger> ();
			new GameObject ("road").AddComponent<BarriersMovement> ();
			Label<keyyyymid> ("keyyyymid");
			Label<keyyyyyyleft> ("keyyyyyyleft");
			Label<keyyyyyy> ("keyyyyyy");
			Label<score> ("score");
		};
		Engine.levels["GameOver"] = () => {
			Label<gameoverdisplay> ("gameoverdisplay");
			new GameObject ("restart").AddComponent<GameRestart> ();
		};
	}

	// The level's name, its labels' texts in order, and the Player's x where there is one.
	public static string Line () {
		List<string> parts = new List<string> { Engine.level };
		parts.AddRange (Engine.objects.Select (o => o.GetComponent<GUIText> ()).Where (t => t != null).Select (t => t.text));
		GameObject player = Engine.objects.FirstOrDefault (o => o.name == "Player");
		if (player != null)
			parts.Add ("x " + player.transform.position.x);
		return string.Join ("  ", parts);
	}

	static void Main () {
		Levels ();
		Engine.Load ("Title");
		string shown = null;
		while (!Engine.quit) {
			List<string> keys = new List<string> ();
			while (Console.KeyAvailable) {
				ConsoleKeyInfo key = Console.ReadKey (true);
				keys.Add (key.Key == ConsoleKey.Enter ? "return" : char.ToLower (key.KeyChar).ToString ());
			}
			Engine.Frame (keys.ToArray ());
			string line = Line ();
			if (line != shown)
				Debug.Log (shown = line);
			Thread.Sleep (1000 / 60);
		}
	}
}
