/*
 * Drives a build-up sequence of named parts, then a closing screen. Start and each setup step
 * tween one part to a fixed point, and the tween's oncomplete message to this object runs the step
 * that adds a DragScene4 and sets a GameManager flag. The flags set are p1 to p8 for tbg, tl, tr,
 * tw, w, border, tdoor and door, then p11 and p12 for f1 and f2. The even setup steps and stepText
 * have no caller in this class. stepText opens the closing chain step24, step25, step26, which
 * brings in home, replay and rateUs one after another.
 */
using UnityEngine;
public class scene4: MonoBehaviour
{
		void Start ()
		{
				// tbg keeps a pingPong pulse to 1.05 over 1.1 seconds after its move ends, because
				// that tween never completes.
				iTween.MoveTo (GameObject.Find ("tbg"), iTween.Hash ("x", 2.39f, "y", -1.81f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step1", "oncompletetarget", gameObject));
				iTween.ScaleTo (GameObject.Find ("tbg"), iTween.Hash ("x", 1.05f, "y", 1.05f, "time", 1.1f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
		}

		public void step1 ()
		{
		Debug.Log ("tbg drag");
				GameObject.Find ("tbg").AddComponent<DragScene4>();
				GameManager.Instance.p1 = true;
		}

		public void step2 ()
		{
				// tl and tr both land at (-3.96, -1.42).
				iTween.MoveTo (GameObject.Find ("tl"), iTween.Hash ("x", -3.96f, "y", -1.42f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step3", "oncompletetarget", gameObject));
		}

		public void step3 ()
		{
		Debug.Log ("tl drag");
				GameObject.Find ("tl").AddComponent<DragScene4>();
				GameManager.Instance.p2 = true;
		}

		public void step4 ()
		{
				iTween.MoveTo (GameObject.Find ("tr"), iTween.Hash ("x", -3.96f, "y", -1.42f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step5", "oncompletetarget", gameObject));
		}

		public void step5 ()
		{
		Debug.Log ("tr drag");
				GameObject.Find ("tr").AddComponent<DragScene4>();
				GameManager.Instance.p3 = true;
		}

		public void step6 ()
		{
				// tw lands at (1.96, -2.24), on the right, unlike the pieces before and after it.
				iTween.MoveTo (GameObject.Find ("tw"), iTween.Hash ("x", 1.96f, "y", -2.24f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step7", "oncompletetarget", gameObject));
		}

		public void step7 ()
		{
		Debug.Log ("tw drag");
				GameObject.Find ("tw").AddComponent<DragScene4>();
				GameManager.Instance.p4 = true;
		}

		public void step8 ()
		{
				iTween.MoveTo (GameObject.Find ("w"), iTween.Hash ("x", -2.23f, "y", -2.4f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step9", "oncompletetarget", gameObject));
		}

		public void step9 ()
		{
		Debug.Log ("w drag");
				GameObject.Find ("w").AddComponent<DragScene4>();
				GameManager.Instance.p5 = true;
		}

		public void step10 ()
		{
				iTween.MoveTo (GameObject.Find ("border"), iTween.Hash ("x", -1.76f, "y", -2.71f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step11", "oncompletetarget", gameObject));
		}

		public void step11 ()
		{
		Debug.Log ("border drag");
				GameObject.Find ("border").AddComponent<DragScene4>();
				GameManager.Instance.p6 = true;
		}

		public void step12 ()
		{
				// tdoor lands at (-1.39, -2.16); step13 then sets p7.
				iTween.MoveTo (GameObject.Find ("tdoor"), iTween.Hash ("x", -1.39f, "y", -2.16f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step13", "oncompletetarget", gameObject));
		}

		public void step13 ()
		{
		Debug.Log ("tdoor drag");
				GameObject.Find ("tdoor").AddComponent<DragScene4>();
				GameManager.Instance.p7 = true;
		}

		public void step14 ()
		{
				iTween.MoveTo (GameObject.Find ("door"), iTween.Hash ("x", 3.78f, "y", -1.99f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step15", "oncompletetarget", gameObject));
		}

		public void step15 ()
		{
				Debug.Log ("door drag");
				GameObject.Find ("door").AddComponent<DragScene4>();
				// door sets p8; flags p9 and p10 are never set in this class.
				GameManager.Instance.p8 = true;
		}

		public void step20 ()
		{
				// f1 and f2 both land at (3.48, -2.51) and set p11 and p12.
				iTween.MoveTo (GameObject.Find ("f1"), iTween.Hash ("x", 3.48f, "y", -2.51f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step21", "oncompletetarget", gameObject));
		}

		public void step21 ()
		{
		Debug.Log ("fuel1 drag");
				GameObject.Find ("f1").AddComponent<DragScene4>();
				GameManager.Instance.p11 = true;
		}

		public void step22 ()
		{
				iTween.MoveTo (GameObject.Find ("f2"), iTween.Hash ("x", 3.48f, "y", -2.51f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step23", "oncompletetarget", gameObject));
		}

		public void step23 ()
		{
		Debug.Log ("fuel2 drag");
				GameObject.Find ("f2").AddComponent<DragScene4>();
				GameManager.Instance.p12 = true;
		}

		public void stepText ()
		{
				// Moves text to (0.053, 1.84), and its arrival starts the closing chain in step24.
				iTween.MoveTo (GameObject.Find ("text"), iTween.Hash ("x", 0.053f, "y", 1.84f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step24", "oncompletetarget", gameObject));
		}

		public void step24 ()
		{
		// Requests a Chartboost ad, plays the final sound and moves home to (-1.51, 0). home,
		// replay and rateUs each keep a 1.1 pulse that never ends.
		TsAdsManager.ShowChartboost ();
				GameObject.Find ("final").GetComponent<AudioSource> ().Play ();
				iTween.MoveTo (GameObject.Find ("home"), iTween.Hash ("x", -1.51f, "y", 0f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step25", "oncompletetarget", gameObject));
				iTween.ScaleTo (GameObject.Find ("home"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
		}

		public void step25 ()
		{
				// replay lands at (1.54, 0), about opposite home; its arrival runs step26.
				iTween.MoveTo (GameObject.Find ("replay"), iTween.Hash ("x", 1.54f, "y", 0f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step26", "oncompletetarget", gameObject));
				iTween.ScaleTo (GameObject.Find ("replay"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
		}

		public void step26 ()
		{
				// Ends the chain: rateUs moves to (0, -0.45), between and below the other two, and
				// the particles start at once.
				iTween.MoveTo (GameObject.Find ("rateUs"), iTween.Hash ("x", 0f, "y", -0.45f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", gameObject));
				iTween.ScaleTo (GameObject.Find ("rateUs"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
				particles ();
		}

		void particles ()
		{
				// Same effect set as the other scenes: the task sound and six particle systems.
				GameObject.Find ("tasksound").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("p22").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("p55").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("p33").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("p66").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("p44").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("p77").GetComponent<ParticleSystem> ().Play ();
		}

		public void play ()
		{
				GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
				// Plays the click and loads build index 1.
				Application.LoadLevel (1);
		}

		public void rate ()
		{
				// Calls TsAdsManager.RateUs before the click sound and stays in this scene.
				TsAdsManager.RateUs ();
				GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		}

		public void home ()
		{
				GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
				// Plays the click and loads build index 0.
				Application.LoadLevel (0);
		}
		void Update(){
		}
}
