// Stand-in for iTween, an outside Unity tween asset that no registry here serves: a small working
// replacement with only what the level scripts call, written from their calls. Each tween is a
// component of the tweened object and runs on the engine's frames.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInSine, easeOutBack, easeOutBounce, easeOutElastic }

	public enum LoopType { none, loop, pingPong }

	static System.Random shaker = new System.Random (1);
	string kind;
	Hashtable args;
	bool running;
	float clock, delay, time;
	Vector3 from, to;
	EaseType ease;
	LoopType loop;

	/// <summary>Keys are read without regard to case.</summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, "move", args);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, "scale", args);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, "rotate", args);
	}

	public static void ShakePosition (GameObject target, Hashtable args)
	{
		Launch (target, "shake", args);
	}

	public static void Pause (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ())
			tween.enabled = false;
	}

	public static void Resume (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ())
			tween.enabled = true;
	}

	/// <summary>Ends every tween on the object where it stands, with no callback.</summary>
	public static void Stop (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ())
			Destroy (tween);
	}

	/// <summary>A new tween replaces a running or paused one of the same kind on the object.</summary>
	static void Launch (GameObject target, string kind, Hashtable args)
	{
		foreach (iTween old in target.GetComponents<iTween> ())
			if (old.kind == kind)
				Destroy (old);
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.delay = tween.Number ("delay", 0);
	}

	float Number (string key, float otherwise)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	Vector3 value
	{
		get { return kind == "scale" ? transform.localScale : kind == "rotate" ? transform.eulerAngles : transform.position; }
		set
		{
			if (kind == "scale")
				transform.localScale = value;
			else if (kind == "rotate")
				transform.eulerAngles = value;
			else
				transform.position = value;
		}
	}

	/// <summary>Reads where the tween goes once its delay is over; an axis not given keeps its value.</summary>
	void Begin ()
	{
		running = true;
		from = value;
		to = kind == "shake" ? (Vector3) args ["amount"] : new Vector3 (Number ("x", from.x), Number ("y", from.y), Number ("z", from.z));
		time = args.ContainsKey ("speed") ? Vector3.Distance (from, to) / Number ("speed", 1) : Number ("time", 1);
		ease = args.ContainsKey ("easetype") ? (EaseType) args ["easetype"] : EaseType.linear;
		loop = args.ContainsKey ("looptype") ? (LoopType) args ["looptype"] : LoopType.none;
	}

	void Update ()
	{
		clock += Time.deltaTime;
		if (clock < delay - 0.0001f)
			return;
		if (!running)
			Begin ();
		float percent = time > 0 ? (clock - delay) / time : 1;
		if (percent > 0.9999f && loop != LoopType.none) {
			clock -= time;
			percent -= 1;
			if (loop == LoopType.pingPong) {
				Vector3 back = from;
				from = to;
				to = back;
			}
		}
		if (percent > 0.9999f) {
			value = kind == "shake" ? from : to;
			Finish ();
		} else if (kind == "shake")
			value = from + new Vector3 (Shake (to.x), Shake (to.y), Shake (to.z));
		else
			value = from + (to - from) * Ease (percent);
	}

	static float Shake (float amount)
	{
		return amount * (float) (shaker.NextDouble () * 2 - 1);
	}

	/// <summary>The tween is removed first, so that its callback can start the next one of the same kind.</summary>
	void Finish ()
	{
		string message = args ["oncomplete"] as string;
		GameObject target = args ["oncompletetarget"] as GameObject ?? gameObject;
		Destroy (this);
		if (!string.IsNullOrEmpty (message))
			target.SendMessage (message);
	}

	float Ease (float t)
	{
		switch (ease) {
		case EaseType.easeInSine:
			return 1 - (float) Math.Cos (t * Math.PI / 2);
		case EaseType.easeOutBack:
			t -= 1;
			return t * t * (2.70158f * t + 1.70158f) + 1;
		case EaseType.easeOutBounce:
			if (t < 1 / 2.75f)
				return 7.5625f * t * t;
			if (t < 2 / 2.75f)
				return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
			if (t < 2.5f / 2.75f)
				return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
			return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
		case EaseType.easeOutElastic:
			return (float) (Math.Pow (2, -10 * t) * Math.Sin ((t - 0.075) * 2 * Math.PI / 0.3) + 1);
		default:
			return t;
		}
	}
}
