// Stand-in for the Unity player, which can't run here: it does the player's part and no more. It
// loads a level from the build list, does what that level's scene file did (the buttons' targets
// and messages, scene1's count), and plays it from commands read one a line on standard input.
using System;
using System.Globalization;
using UnityEngine;

public static class Player
{
	const string commands = "commands: wait S | tap NAME | drag NAME TARGET | drag NAME X Y | show";

	public static void Main (string[] args)
	{
		Load (int.Parse (args [0]));
		string line;
		while ((line = Console.ReadLine ()) != null) {
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			switch (words.Length == 0 ? "" : words [0] + words.Length) {
			case "":
				break;
			case "wait2":
				Wait (Number (words [1]));
				break;
			case "tap2":
				Tap (words [1]);
				break;
			case "drag3":
				Drag (words [1], GameObject.Find (words [2]).transform.position);
				break;
			case "drag4":
				Drag (words [1], new Vector3 (Number (words [2]), Number (words [3]), 0));
				break;
			case "show1":
				Show ();
				break;
			default:
				Console.WriteLine (commands);
				break;
			}
		}
	}

	static float Number (string word)
	{
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	/// <summary>Level 0 is the home menu, whose scene and script are not part of this project, so it loads empty.</summary>
	public static void Load (int level)
	{
		Application.build = Build;
		Application.LoadLevel (level);
	}

	static void Build (int level)
	{
		GameObject script = new GameObject ("scene" + level);
		switch (level) {
		case 1:
			script.AddComponent<scene1> ().count = GameObject.Find ("count").GetComponent<tk2dTextMesh> ();
			Button ("ball", script, "hit");
			Button ("next", script, "play");
			break;
		case 2:
			script.AddComponent<scene2> ();
			Button ("next", script, "play");
			break;
		case 3:
			script.AddComponent<scene3> ();
			Button ("next", script, "play");
			break;
		case 4:
			script.AddComponent<scene4> ();
			Button ("replay", script, "play");
			Button ("home", script, "home");
			Button ("rateUs", script, "rate");
			break;
		}
	}

	static void Button (string name, GameObject target, string message)
	{
		tk2dButton button = GameObject.Find (name).GetComponent<tk2dButton> ();
		button.targetObject = target;
		button.messageName = message;
	}

	public static void Wait (float seconds)
	{
		for (int frame = (int) Math.Round (seconds * 60); frame > 0; frame--)
			MonoBehaviour.Frame ();
	}

	/// <summary>An enabled button sends its message to its target; a disabled one, or an object that is no button, does nothing.</summary>
	public static void Tap (string name)
	{
		tk2dButton button = GameObject.Find (name).GetComponent<tk2dButton> ();
		if (button.enabled && button.targetObject != null)
			button.targetObject.SendMessage (button.messageName);
	}

	/// <summary>Presses on the object, moves the pointer to the point and lets go.</summary>
	public static void Drag (string name, Vector3 point)
	{
		GameObject dragged = GameObject.Find (name);
		Input.mousePosition = dragged.transform.position;
		dragged.SendMessage ("OnMouseDown");
		Input.mousePosition = point;
		dragged.SendMessage ("OnMouseDrag");
		dragged.SendMessage ("OnMouseUp");
	}

	public static void Show ()
	{
		foreach (GameObject shown in GameObject.scene) {
			Transform place = shown.transform;
			string line = Debug.Format ("{0}  at ({1:0.##}, {2:0.##})  angle {3:0.##}  scale ({4:0.##}, {5:0.##})", shown.name, place.position.x, place.position.y, place.eulerAngles.z, place.localScale.x, place.localScale.y);
			foreach (tk2dSprite sprite in shown.GetComponents<tk2dSprite> ())
				line += "  colour " + sprite.color;
			Console.WriteLine (line);
		}
	}
}
