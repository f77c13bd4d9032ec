/*
 * Plays each of the four levels through Player's Load, Wait, Drag and Tap, the same calls its
 * command loop makes, then checks the scene: sprite alphas, positions, and which level script the
 * last tap loads. Simulated time moves only inside Player.Wait, so each wait gives the level's
 * tweens and coroutines frames to run before the next drag or check.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's scene is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each level played through the player's own calls, as the README's commands do.</summary>
public class LevelTests
{
	/// <summary>
	/// Gives each part 1.5 s to become draggable before its drag, and 4 s after the last for the
	/// ending to play.
	/// </summary>
	static void DragEach (string target, params string[] parts)
	{
		foreach (string part in parts) {
			Player.Wait (1.5f);
			Player.Drag (part, GameObject.Find (target).transform.position);
		}
		Player.Wait (4);
	}

	/// <summary>
	/// GetComponent adds a sprite when none exists, with alpha 1, so an object that was never faded
	/// reads as 1.
	/// </summary>
	static float Alpha (string name)
	{
		return GameObject.Find (name).GetComponent<tk2dSprite> ().color.a;
	}

	static void StartHammer ()
	{
		Player.Load (1);
		Player.Wait (2);
		Player.Tap ("ball");
		Player.Wait (6);
	}

	[Fact]
	public void Level1BringsTheHouseDown ()
	{
		StartHammer ();
		// DragScene1 clears p1, p2 and p3 in turn for the hammer stages; the bomb then takes p4.
		for (int stage = 0; stage < 3; stage++) {
			Player.Drag ("hammer", GameObject.Find ("house").transform.position);
			Player.Wait (6);
		}
		Player.Drag ("bomb", GameObject.Find ("house").transform.position);
		Player.Wait (10);
		foreach (string gone in new[] { "house", "plant1", "plant2", "crack", "c1", "c2", "c3" })
			Assert.Equal (0, Alpha (gone));
		Assert.Equal (1, Alpha ("soil"));
		Player.Tap ("next");
		Assert.NotNull (UnityEngine.Object.FindObjectOfType<scene2> ());
	}

	[Fact]
	public void HammerLetGoAwayFromTheHouseGoesBack ()
	{
		StartHammer ();
		// Dropped more than 1.5 units from the house, Reach puts the hammer back at its press
		// position.
		Player.Drag ("hammer", new Vector3 (5, 5, 0));
		Player.Wait (1);
		Assert.Equal (-4.5f, GameObject.Find ("hammer").transform.position.x, 2);
		Assert.Equal (0, GameObject.Find ("hammer").transform.eulerAngles.z);
		Player.Drag ("hammer", GameObject.Find ("house").transform.position);
		Player.Wait (0.3f);
		Assert.True (GameObject.Find ("hammer").transform.eulerAngles.z > 0);
	}

	[Fact]
	public void Level2LoadsThePlanksOnTheTruck ()
	{
		Player.Load (2);
		Player.Wait (2);
		foreach (string tree in new[] { "t1", "t2", "t3" }) {
			Player.Drag ("ari", GameObject.Find (tree).transform.position);
			Player.Wait (7);
			// Tree "t2" gives plank "p2".
			string plank = "p" + tree.Substring (1);
			Player.Drag (plank, GameObject.Find ("bus").transform.position);
		}
		Player.Wait (5);
		foreach (string onBus in new[] { "bus", "p1", "p2", "p3" })
			Assert.Equal (9.2f, GameObject.Find (onBus).transform.position.x, 2);
		Player.Tap ("next");
		Assert.NotNull (UnityEngine.Object.FindObjectOfType<scene3> ());
	}

	[Fact]
	public void Level3PutsTheBuildingTogether ()
	{
		Player.Load (3);
		DragEach ("house", "up", "center", "bottom", "ls1", "rs1", "ls2", "rs2");
		Assert.Equal (3.76f, GameObject.Find ("next").transform.position.x, 2);
		Player.Tap ("next");
		Assert.NotNull (UnityEngine.Object.FindObjectOfType<scene4> ());
	}

	[Fact]
	public void Level4FinishesTheVehicleThenRatesAndReplays ()
	{
		Player.Load (4);
		DragEach ("truck", "tbg", "tl", "tr", "tw", "w", "border", "tdoor", "door", "f1", "f2");
		Assert.Equal (-0.45f, GameObject.Find ("rateUs").transform.position.y, 2);
		// RateUs only prints, so the console is captured to see that it was called.
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter ();
		Console.SetOut (printed);
		Player.Tap ("rateUs");
		Console.SetOut (console);
		Assert.Contains ("rating page asked for", printed.ToString ());
		Player.Tap ("replay");
		Assert.NotNull (UnityEngine.Object.FindObjectOfType<scene1> ());
	}
}
