/*
 * Plays a scripted scene. A bus drives in, then a character object named ari runs a bl1 animation
 * and a cutter sound three times. Each time it swaps a t sprite for a tree and root sprite, tips
 * the tree, slides it aside and replaces it with a p sprite. After the third round the bus leaves
 * carrying the p sprites. Each timed step starts an iTween whose oncomplete names the next method,
 * so the chain moves on only when a tween ends. It pauses where a DragScene2 is added and a
 * GameManager flag from p1 to p6 is set. The public step2, scale, step12, scale2, step22, step31
 * and play have no caller in this class.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class scene2: MonoBehaviour
{
		/// <summary>
		/// Starts the chain: when the bus reaches (-2.02, -1.33), its oncomplete calls stop(). The
		/// tyre spins have no oncomplete and loop, so stop() has to end them itself.
		/// </summary>
		void Start ()
		{
		TsAdsManager.InitializeAdmobInterstitial ();
				// oncompletetarget points at this gameObject because the tween runs on bus;
				// without it, iTween would send the stop message to bus instead of this script.
				iTween.MoveTo (GameObject.Find ("bus"), iTween.Hash ("x", -2.02f, "y", -1.33f, "time", 1.5f, "speed", 5f, "easeType", iTween.EaseType.easeInSine, "oncomplete", "stop", "oncompletetarget", gameObject));
				// -1080 degrees is three full turns, and loopType loop restarts from the starting
				// angle each cycle, so the wheel keeps turning until iTween.Stop is called on it.
				iTween.RotateTo (GameObject.Find ("tyre1"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 360f, "easeType", iTween.EaseType.easeInSine));
				iTween.RotateTo (GameObject.Find ("tyre2"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 360f, "easeType", iTween.EaseType.easeInSine));
				GameObject.Find ("truck").GetComponent<AudioSource> ().Play ();
		}

		/// <summary>
		/// Runs only as the bus tween's oncomplete. It silences the truck sound and halts both tyre
		/// loops, then hands on to ari().
		/// </summary>
		void stop ()
		{
				GameObject.Find ("truck").GetComponent<AudioSource> ().Stop ();
				iTween.Stop (GameObject.Find ("tyre1"));
				iTween.Stop (GameObject.Find ("tyre2"));

				ari ();
		}

		/// <summary>
		/// The move ends in step1. The pingPong scale to 0.55 never completes, so ari keeps pulsing
		/// through later steps; it is the only looping tween this class starts on ari.
		/// </summary>
		void ari ()
		{
				iTween.MoveTo (GameObject.Find ("ari"), iTween.Hash ("x", 1.8f, "y", -2.09f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step1", "oncompletetarget", gameObject));
				iTween.ScaleTo (GameObject.Find ("ari"), iTween.Hash ("x", 0.55f, "y", 0.55f, "time", 0.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
		}

		/// <summary>
		/// Ends the first automatic run. ari becomes draggable and p1 is set, and nothing here
		/// continues until step2 is called.
		/// </summary>
		void step1 ()
		{
		Debug.Log ("aari1 drag");
				GameObject.Find ("ari").AddComponent<DragScene2>();
				GameManager.Instance.p1 = true;
		}

		/// <summary>
		/// Starts the first tree round. Reparenting bl1 under ari makes it follow ari from now on,
		/// and step12 and step22 rely on that without reparenting, so this round must run first.
		/// Alpha 0 hides t1 and alpha 1 shows tree1 and root1, with the white tint kept.
		/// </summary>
		public void step2 ()
		{
				GameObject.Find ("bl1").transform.parent = GameObject.Find ("ari").transform;
				GameObject.Find ("bl1").GetComponent<tk2dSpriteAnimator> ().Play ();
				GameObject.Find ("cutter").GetComponent<AudioSource>().Play ();
				GameObject.Find ("t1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("tree1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("root1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				step3 ();
		}

		void step3 ()
		{
				// Hands the 2-second wait to a coroutine so this frame returns while the animation
				// and sound play.
				StartCoroutine (waitforAnimation2 (2f));
		}

		IEnumerator waitforAnimation2 (float duration)
		{
				// WaitForSeconds uses scaled time, so with a timeScale of 0 the wait never ends.
				// Unity also stops the coroutine if this GameObject is deactivated or destroyed.
				yield return new WaitForSeconds (duration);
				stopSaw ();
		}

		/// <summary>
		/// Stops the bl1 animation and cutter sound, then tweens ari back to (1.8, -2.09), the same
		/// point ari() uses; arrival runs step4.
		/// </summary>
		void stopSaw ()
		{
				GameObject.Find ("bl1").GetComponent<tk2dSpriteAnimator> ().Stop ();
				GameObject.Find ("cutter").GetComponent<AudioSource>().Stop ();
				iTween.MoveTo (GameObject.Find ("ari"), iTween.Hash ("x", 1.8f, "y", -2.09f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step4", "oncompletetarget", gameObject));
		}

		void step4 ()
		{
				// The 1-second delay holds the tip until ari has settled, but the fall sound below
				// starts at once; the tip to -55 degrees ends in step5.
				iTween.RotateTo (GameObject.Find ("tree1"), iTween.Hash ("Z", -55f, "time", 1f, "easetype", iTween.EaseType.easeInSine, "delay", 1f, "oncomplete", "step5", "oncompletetarget", gameObject));
				GameObject.Find ("fall").GetComponent<AudioSource> ().Play ();
		}

		void step5 ()
		{
				// Slides the tipped tree1 to (-3.25, -0.16). The later rounds use x -1.27 and 1.5
				// with the same y, so the three trees land side by side.
				iTween.MoveTo (GameObject.Find ("tree1"), iTween.Hash ("x", -3.25f, "y", -0.16f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step6", "oncompletetarget", gameObject));
		}

		void step6 ()
		{
				// Swaps tree1 for p1 by alpha, then step7 runs in the same frame.
				GameObject.Find ("tree1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("p1").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		step7 ();
		}

		void step7 ()
		{
				GameObject.Find ("fall").GetComponent<AudioSource> ().Stop ();
				// Pulses p1 between its current scale and 1.1 every 0.5 seconds with no
				// oncomplete, so the pulse runs on after the chain pauses.
				iTween.ScaleTo (GameObject.Find ("p1"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
				p1 ();
		}

		/// <summary>
		/// Second pause point: p1 becomes draggable and GameManager flag p2 is set.
		/// </summary>
		void p1 ()
		{
		Debug.Log ("p1 drag");
				GameObject.Find ("p1").AddComponent<DragScene2>();
				GameManager.Instance.p2 = true;
		}

		public void scale ()
		{
				// Restarts any paused tweens on ari, such as its looping pulse, before ari is made
				// draggable again.
				iTween.Resume (GameObject.Find ("ari"));
				step11 ();
		}

		public void step11 ()
		{
		Debug.Log ("aari2 drag");
				// Third pause point, setting p3; step12 resumes the chain.
				GameObject.Find ("ari").AddComponent<DragScene2>();
				GameManager.Instance.p3 = true;
		}

		public void step12 ()
		{
				// Second tree round, the same as step2 but for t2, tree2 and root2; bl1 is already
				// a child of ari.
				GameObject.Find ("bl1").GetComponent<tk2dSpriteAnimator> ().Play ();
				GameObject.Find ("cutter").GetComponent<AudioSource>().Play ();
				GameObject.Find ("t2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("tree2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("root2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				step13 ();
		}

		void step13 ()
		{
				StartCoroutine (waitforAnimation3 (2f));
		}

		IEnumerator waitforAnimation3 (float duration)
		{
				// Same 2-second scaled-time wait as waitforAnimation2, leading to stopSaw2.
				yield return new WaitForSeconds (duration);
				stopSaw2 ();
		}

		void stopSaw2 ()
		{
				GameObject.Find ("bl1").GetComponent<tk2dSpriteAnimator> ().Stop ();
				GameObject.Find ("cutter").GetComponent<AudioSource>().Stop ();
				iTween.MoveTo (GameObject.Find ("ari"), iTween.Hash ("x", 1.8f, "y", -2.09f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step14", "oncompletetarget", gameObject));
		}

		void step14 ()
		{
				// Tips tree2 after a 1-second delay; step15 then slides it to x -1.27.
				iTween.RotateTo (GameObject.Find ("tree2"), iTween.Hash ("Z", -55f, "time", 1f, "easetype", iTween.EaseType.easeInSine, "delay", 1f, "oncomplete", "step15", "oncompletetarget", gameObject));
				GameObject.Find ("fall").GetComponent<AudioSource> ().Play ();
		}

		void step15 ()
		{
				iTween.MoveTo (GameObject.Find ("tree2"), iTween.Hash ("x", -1.27f, "y", -0.16f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step16", "oncompletetarget", gameObject));
		}

		void step16 ()
		{
				GameObject.Find ("tree2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("p2").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		// tree2 is hidden and p2 shown before step17 starts the pulse.
		step17 ();
		}

		void step17 ()
		{
				GameObject.Find ("fall").GetComponent<AudioSource> ().Stop ();
				iTween.ScaleTo (GameObject.Find ("p2"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
				p2 ();
		}

		void p2 ()
		{
		Debug.Log ("p2 drag");
				// p2 becomes draggable and flag p4 is set; the chain waits for scale2.
				GameObject.Find ("p2").AddComponent<DragScene2>();
				GameManager.Instance.p4 = true;
		}

		public void scale2 ()
		{
				// Same as scale: resumes ari's tweens, then step21 sets p5.
				iTween.Resume (GameObject.Find ("ari"));
				step21 ();
		}

		public void step21 ()
		{
		Debug.Log ("aari3 drag");
				GameObject.Find ("ari").AddComponent<DragScene2>();
				GameManager.Instance.p5 = true;
		}

		public void step22 ()
		{
				// Third tree round for t3, tree3 and root3; its chain ends in p3(), which sets p6.
				GameObject.Find ("bl1").GetComponent<tk2dSpriteAnimator> ().Play ();
				GameObject.Find ("cutter").GetComponent<AudioSource>().Play ();
				GameObject.Find ("t3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("tree3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("root3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				step23 ();
		}

		void step23 ()
		{
				StartCoroutine (waitforAnimation4 (2f));
		}

		IEnumerator waitforAnimation4 (float duration)
		{
				yield return new WaitForSeconds (duration);
				stopSaw3 ();
		}

		void stopSaw3 ()
		{
				GameObject.Find ("bl1").GetComponent<tk2dSpriteAnimator> ().Stop ();
				GameObject.Find ("cutter").GetComponent<AudioSource>().Stop ();
				iTween.MoveTo (GameObject.Find ("ari"), iTween.Hash ("x", 1.8f, "y", -2.09f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step24", "oncompletetarget", gameObject));
		}

		void step24 ()
		{
				iTween.RotateTo (GameObject.Find ("tree3"), iTween.Hash ("Z", -55f, "time", 1f, "easetype", iTween.EaseType.easeInSine, "delay", 1f, "oncomplete", "step25", "oncompletetarget", gameObject));
				GameObject.Find ("fall").GetComponent<AudioSource> ().Play ();
		}

		void step25 ()
		{
				// tree3 lands at x 1.5, the right-most of the three tree positions.
				iTween.MoveTo (GameObject.Find ("tree3"), iTween.Hash ("x", 1.5f, "y", -0.16f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "step26", "oncompletetarget", gameObject));
		}

		void step26 ()
		{
				GameObject.Find ("tree3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("p3").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		step27 ();
		}

		void step27 ()
		{
				GameObject.Find ("fall").GetComponent<AudioSource> ().Stop ();
				iTween.ScaleTo (GameObject.Find ("p3"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
				p3 ();
		}

		void p3 ()
		{
		Debug.Log ("p3 drag");
				GameObject.Find ("p3").AddComponent<DragScene2>();
				GameManager.Instance.p6 = true;
		}

		public void step31 ()
		{
				// Called after the last drag. It moves ari down to y -5.50, and arrival runs
				// move1.
				iTween.MoveTo (GameObject.Find ("ari"), iTween.Hash ("x", 1.77f, "y", -5.50f, "time", 1f, "easeType", iTween.EaseType.easeOutBack, "oncomplete", "move1", "oncompletetarget", gameObject));
		}

		/// <summary>
		/// Parenting p1, p2 and p3 to bus makes them move with it. The bus then drives to x 9.2
		/// with the same tyre loop and truck sound as Start, and its oncomplete calls next.
		/// </summary>
		void move1 ()
		{
				GameObject.Find ("p1").transform.parent = GameObject.Find ("bus").transform;
				GameObject.Find ("p2").transform.parent = GameObject.Find ("bus").transform;
				GameObject.Find ("p3").transform.parent = GameObject.Find ("bus").transform;
				iTween.MoveTo (GameObject.Find ("bus"), iTween.Hash ("x", 9.2f, "y", -1.33f, "time", 1.5f, "speed", 5f, "easeType", iTween.EaseType.easeInSine, "oncomplete", "next", "oncompletetarget", gameObject));
				iTween.RotateTo (GameObject.Find ("tyre1"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 360f, "easeType", iTween.EaseType.easeInSine));
				iTween.RotateTo (GameObject.Find ("tyre2"), iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 360f, "easeType", iTween.EaseType.easeInSine));
				GameObject.Find ("truck").GetComponent<AudioSource> ().Play ();
		}

		public void next ()
		{
				// Brings in the next object, stops the truck sound and starts the celebration
				// effects.
				iTween.MoveTo (GameObject.Find ("next"), iTween.Hash ("x", 3.42f, "y", -1.78f, "time", 1f, "easeType", iTween.EaseType.easeInSine, "oncomplete", "", "oncompletetarget", gameObject));
				iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
				GameObject.Find ("truck").GetComponent<AudioSource> ().Stop ();
				particles ();
		}

		/// <summary>
		/// Plays the task sound and six named particle systems in the same frame.
		/// </summary>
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

		/// <summary>
		/// Plays the click, then Application.LoadLevel replaces this scene with build index 3.
		/// </summary>
		public void play ()
		{
				GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
				Application.LoadLevel (3);
		}

		void Update(){
		}
}
