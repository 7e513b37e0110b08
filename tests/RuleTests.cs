/*
 * Runs single scripts on boxes placed by hand in a level named "test", which has no builder, so
 * Engine.Load only clears the old state. A contact begins in the Touch pass after Update, so a box
 * laid between frames first acts in the next frame.
 */
using System;
using UnityEngine;
using Xunit;

// The tests share the engine's static state: they run one at a time, each starting with a level load.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class RuleTests {

	/// <summary>
	/// Only the x and y scale are compared here; the z scale is checked separately where it
	/// matters.
	/// </summary>
	static void At (GameObject o, float x, float y, float z, float scale) {
		Assert.Equal (x, o.transform.position.x, 4);
		Assert.Equal (y, o.transform.position.y, 4);
		Assert.Equal (z, o.transform.position.z, 4);
		Assert.Equal (scale, o.transform.localScale.x, 4);
		Assert.Equal (scale, o.transform.localScale.y, 4);
	}

	[Fact]
	public void BarriersStepRespawnAtTheirLaneAndEndTheGameOnThePlayer () {
		Action<GameObject>[] scripts = {
			o => o.AddComponent<LeftBarrierMovement> (),
			o => o.AddComponent<MiddleBarrierMovement> (),
			o => o.AddComponent<RightBarrierMovement> ()
		};
		// A barrier falls .075 in one frame, and these steps divided by it give the drifts in
		// Program.Barrier: -.06/.075 = -.8 and .0525/.075 = .7. Its scale gain, .01875/.075 = .25,
		// matches the growth rate there too.
		float[] steps = { -.06f, 0, .0525f };
		float[] spawns = { -2.8f, 0, 2.5f };
		for (int i = 0; i < 3; i++) {
			Engine.Load ("test");
			GameObject barrier = Program.Put ("barri", 0, 0, 1, 1);
			scripts[i] (barrier);
			// The rock overlaps from the start, yet the barrier must still step, so a contact with
			// this name leaves it where Update put it.
			Program.Put ("rock", 0, 0, 1, 1);
			Engine.Frame ();
			At (barrier, steps[i], -.075f, 0, 1.01875f);
			Program.Put ("BarrierTrig", 0, 0, 1, 1);
			Engine.Frame ();
			At (barrier, spawns[i], 14.14075f, 0, .708f);
			Assert.Equal (.708f, barrier.transform.localScale.z);
			Assert.Equal ("test", Engine.level);
			// The respawned barrier at y 14.14075 is within (1 + .708) / 2 = .854 of the Player's
			// y 14, so their boxes overlap.
			Program.Put ("Player", spawns[i], 14, 1, 1);
			Engine.Frame ();
			Assert.Equal ("GameOver", Engine.level);
		}
	}

	[Fact]
	public void PlayerTouchedByABarrierEndsTheGame () {
		Engine.Load ("test");
		Program.Put ("Player", 0, 0, 1, 1).AddComponent<playerMovement> ();
		Program.Put ("rock", 0, 0, 1, 1);
		Engine.Frame ();
		Assert.Equal ("test", Engine.level);
		Program.Put ("barri", 0, 0, 1, 1);
		Engine.Frame ();
		Assert.Equal ("GameOver", Engine.level);
	}

	[Fact]
	public void TowerMovesByDeltaTimeAndAnyTouchResetsIt () {
		Engine.Load ("test");
		GameObject tower = Program.Put ("tower", 0, 0, 1, 1);
		tower.AddComponent<TowerMovement> ();
		Engine.Frame ();
		// These are speeds of 7.5 and -5 per second in x and y, and a scale growth of 1.25 per
		// second, each times a deltaTime of 1/60.
		At (tower, 7.5f / 60, -5f / 60, 0, 1 + 1.25f / 60);
		Program.Put ("rock", 0, 0, 1, 1);
		Engine.Frame ();
		// Any box, here a rock, resets the tower and also sets its z to -5.
		At (tower, 5.3f, 14.04f, -5, 1);
	}

	[Fact]
	public void CloudMovesRightAndATouchSendsItBack () {
		Engine.Load ("test");
		GameObject cloud = Program.Put ("cloud", 0, 20, 1, 1);
		cloud.AddComponent<cloudMovement> ();
		Engine.Frame ();
		At (cloud, 2f / 60, 20, 0, 1);
		Program.Put ("cloudtrig", 0, 20, 1, 1).AddComponent<cloudtrigger> ();
		Engine.Frame ();
		At (cloud, -40, 20, 0, 1);
	}

	[Fact]
	public void BarriersMovementSinksLowObjectsAndHoldsThem () {
		Engine.Load ("test");
		GameObject low = Program.Put ("low", 1, 6, 1, 1), high = Program.Put ("high", 1, 7, 1, 1);
		low.AddComponent<BarriersMovement> ();
		high.AddComponent<BarriersMovement> ();
		Engine.Frame ();
		At (high, 1, 7, 0, 1);
		// Moving low away shows that the script puts it back to x 1, y 6 and sinks z to -10.
		low.transform.position = new Vector3 (5, 5, 5);
		Engine.Frame ();
		At (low, 1, 6, -10, 1);
	}

	[Fact]
	public void EachLaneKeyMovesAndScoresOnceAndChangesEveryLetter () {
		Engine.Load ("test");
		GameObject player = new GameObject ("Player");
		playerMovement movement = player.AddComponent<playerMovement> ();
		movement.audio = player.AddComponent<AudioSource> ();
		movement.moveSound = new AudioClip ();
		Engine.Frame ();
		// scor belongs to the type and outlives a level load, so it is cleared here, after the
		// first frame.
		playerMovement.scor = 0;
		float[] lanes = { -15, 0, 15 };
		for (int i = 0; i < 300; i++) {
			char[] last = { playerMovement.kechar1, playerMovement.kechar2, playerMovement.kechar3 };
			// The key pressed is the letter that lane showed before this frame, and i % 3 cycles
			// through the lanes.
			Engine.Frame (last[i % 3].ToString ());
			Assert.Equal (lanes[i % 3], player.transform.position.x);
			Assert.Equal (i + 1, playerMovement.scor);
			Assert.NotEqual (last[0], playerMovement.kechar1);
			Assert.NotEqual (last[1], playerMovement.kechar2);
			Assert.NotEqual (last[2], playerMovement.kechar3);
		}
	}
}
