/*
 * Runs an assembly sequence of seven pieces: up, center, bottom, ls1, rs1, ls2 and rs2. Each move
 * step tweens a piece to a fixed point, and its oncomplete message to this object runs the next
 * step. That step adds a DragScene3 to the piece and sets one GameManager flag from p1 to p7. Only
 * Start moves on by itself; step2 and the other even steps up to step12, step22 and play have no
 * caller in this class. Between pieces the chain waits for one of them to be called.
 */
using UnityEngine;
public class scene3: MonoBehaviour
{
		void Start ()
		{
				// up lands at (-1.69, -2.5), and its arrival makes it draggable in step1.
				iTween.MoveTo (GameObject.Find ("up"), iTween.Hash ("x", -1.69f, "y", -2.5f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step1", "oncompletetarget", gameObject));
		}

		public void step1 ()
		{
		Debug.Log ("upp drag");
				GameObject.Find ("up").AddComponent<DragScene3>();
				GameManager.Instance.p1 = true;
		}

		public void step2 ()
		{
				// center and bottom both land at (-1.68, -2.59), just below up's landing point.
				iTween.MoveTo (GameObject.Find ("center"), iTween.Hash ("x", -1.68f, "y", -2.59f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step3", "oncompletetarget", gameObject));
		}

		public void step3 ()
		{
		Debug.Log ("center drag");
				GameObject.Find ("center").AddComponent<DragScene3>();
				GameManager.Instance.p2 = true;
		}

		public void step4 ()
		{
				iTween.MoveTo (GameObject.Find ("bottom"), iTween.Hash ("x", -1.68f, "y", -2.59f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step5", "oncompletetarget", gameObject));
		}

		public void step5 ()
		{
		Debug.Log ("bottom drag");
				GameObject.Find ("bottom").AddComponent<DragScene3>();
				GameManager.Instance.p3 = true;
		}

		public void step6 ()
		{
				// ls1 and ls2 share the point (-3.76, -2.64).
				iTween.MoveTo (GameObject.Find ("ls1"), iTween.Hash ("x", -3.76f, "y", -2.64f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step7", "oncompletetarget", gameObject));
		}

		public void step7 ()
		{
		Debug.Log ("leftside1 drag");
				GameObject.Find ("ls1").AddComponent<DragScene3>();
				GameManager.Instance.p4 = true;
		}

		public void step8 ()
		{
				// rs1 and rs2 share (-3.41, -2.64), 0.35 to the right of the ls pieces.
				iTween.MoveTo (GameObject.Find ("rs1"), iTween.Hash ("x", -3.41f, "y", -2.64f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step9", "oncompletetarget", gameObject));
		}

		public void step9 ()
		{
		Debug.Log ("right side1 drag");
				GameObject.Find ("rs1").AddComponent<DragScene3>();
				GameManager.Instance.p5 = true;
		}

		public void step10 ()
		{
				iTween.MoveTo (GameObject.Find ("ls2"), iTween.Hash ("x", -3.76f, "y", -2.64f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step11", "oncompletetarget", gameObject));
		}

		public void step11 ()
		{
		Debug.Log ("left side 2 drag");
				GameObject.Find ("ls2").AddComponent<DragScene3>();
				GameManager.Instance.p6 = true;
		}

		public void step12 ()
		{
				iTween.MoveTo (GameObject.Find ("rs2"), iTween.Hash ("x", -3.41f, "y", -2.64f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step13", "oncompletetarget", gameObject));
		}

		/// <summary>
		/// The last drag step sets p7, after which the class waits for step22.
		/// </summary>
		public void step13 ()
		{
		Debug.Log ("right side 2 drag");
				GameObject.Find ("rs2").AddComponent<DragScene3>();
				GameManager.Instance.p7 = true;
		}

		public void step22 ()
		{
				// Plays the final sound, slides in and pulses next, and starts the particles in
				// the same frame rather than after the move ends.
				GameObject.Find ("final").GetComponent<AudioSource> ().Play ();
				iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.76f, "y", -0.86f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "", "oncompletetarget", gameObject));
				iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
				particles ();
		}

		void particles ()
		{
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
				// Requests a Unity ad, then loads build index 4 in the same call.
				TsAdsManager.ShowUnityAd ();
				Application.LoadLevel (4);
		}
		void Update(){
		}

}
