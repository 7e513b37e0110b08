/*
 * Plays the example's levels by handing chosen keys to Engine.Frame, then checks the level name
 * and the parts of Program.Line: the level, the label texts in layout order, and the Player's x.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Through the example's levels, read as the lines it prints: level, labels' texts, the Player's x.
public class LevelTests {

	/// <summary>
	/// Registers the level builders, which Main would otherwise do, and clears quit, which nothing
	/// else resets.
	/// </summary>
	static void Load (string level) {
		Program.Levels ();
		Engine.quit = false;
		Engine.Load (level);
	}

	static string[] Line () {
		return Program.Line ().Split ("  ");
	}

	[Fact]
	public void TitleEnterPlaysAndQQuits () {
		Load ("Title");
		Engine.Frame ("return");
		Assert.Equal ("PlayGame", Engine.level);
		Load ("Title");
		Engine.Frame ("q");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void EachLaneLetterMovesThePlayerToItsLaneAndScores () {
		Load ("PlayGame");
		playerMovement.scor = 0;
		// An empty frame lets every script run Start and Update once before any key is sent.
		Engine.Frame ();
		string[] lanes = { "x -15", "x 0", "x 15" };
		for (int i = 0; i < 3; i++) {
			// Skipping the level name leaves the three letter labels, which must differ so that
			// each key picks only one lane.
			string[] letters = Line ().Skip (1).Take (3).ToArray ();
			Assert.Equal (3, letters.Distinct ().Count ());
			Engine.Frame (letters[i]);
			Assert.Equal (new[] { "Score :" + (i + 1), lanes[i] }, Line ().Skip (4));
		}
		string before = Program.Line ();
		// Contains compares whole parts here, so this picks a letter that equals no part, and
		// pressing it must change nothing.
		Engine.Frame ("abcd".First (c => !Line ().Contains (c.ToString ())).ToString ());
		Assert.Equal (before, Program.Line ());
	}

	[Fact]
	public void ABarrierInThePlayersLaneEndsTheGameWithItsScore () {
		Load ("PlayGame");
		playerMovement.scor = 0;
		Engine.Frame ();
		// Part 2 is the second letter label, which the previous test ties to x 0.
		Engine.Frame (Line ()[2]);
		// The side barriers pass the middle lane; the left one comes back to its spawn before the hit.
		Transform left = Engine.objects.First (o => o.GetComponent<LeftBarrierMovement> () != null).transform;
		bool passed = false;
		for (int i = 0; i < 600 && Engine.level == "PlayGame"; i++) {
			passed |= left.position.y > 14;
			Engine.Frame ();
		}
		Assert.True (passed);
		Engine.Frame ();
		Assert.Equal (new[] { "GameOver", "Score 1" }, Line ());
		Engine.Frame ("r");
		Assert.Equal ("PlayGame", Engine.level);
		Assert.Equal (0, playerMovement.scor);
		Load ("GameOver");
		Engine.Frame ("q");
		Assert.True (Engine.quit);
	}
}
