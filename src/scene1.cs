/*
 * Plays a scripted demolition scene built from chained iTween animations. The ball drops in and
 * pulses. hit rocks it, and then a hammer, through chains of rotations that each call the next
 * step when they finish. Along the way the crack sprites are faded in step by step. Each time a
 * tool lands, a DragScene1 component is attached to it and a GameManager flag is set. The public
 * hammer1, hammer2, hammer3 and blast methods start the next stage. blast runs a ten-step
 * countdown that explodes the bomb, hides the house, shows the soil and, three seconds later,
 * brings in the next button with particles.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Most steps are linked through iTween's oncomplete setting. It names the next method as a string,
/// and iTween calls it on oncompletetarget, this GameObject, when the tween ends. Renaming any of
/// these methods breaks the chain without a compile error. Scene objects are also looked up by name
/// with GameObject.Find on every call.
/// </summary>
public class scene1 : MonoBehaviour
{
	/// <summary>
	/// Text mesh that shows the bomb countdown; it is destroyed when the count reaches zero.
	/// </summary>
	public tk2dTextMesh count ;
	/// <summary>
	/// Current countdown value, set to 10 by blast and lowered once per tick by countdown.
	/// </summary>
	private int i;
	void Start() {



		iTween.MoveTo(GameObject.Find("ball"), iTween.Hash("x", -3.88f, "y", 4.32f, "time",1f,"easeType", iTween.EaseType.easeOutBounce,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
		// With pingPong the scale swings back and forth between the ball's starting scale and 1.1
		// by 1 with no end, until the tween is paused.
		iTween.ScaleTo(GameObject.Find("ball"), iTween.Hash("x", 1.1f, "y", 1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));

	}

	void hit(){
		// Pausing stops the looping scale pulse before the rocking starts. Disabling the
		// tk2dButton keeps a second press from starting the chain again.
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		iTween.Pause (GameObject.Find ("ball"));
		// a1 to a6 rock the ball between -9 and 10 degrees three times, then settle it at 0. Each
		// swing to 10 plays the hammer sound.
		iTween.RotateTo(GameObject.Find("ball"), iTween.Hash("Z", -9f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "a1", "oncompletetarget", gameObject));
		GameObject.Find ("ball").GetComponent<tk2dButton> ().enabled = false;
	}
	void a1(){
		iTween.RotateTo(GameObject.Find("ball"), iTween.Hash("Z", 10f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "a2", "oncompletetarget", gameObject));
		GameObject.Find ("hamer").GetComponent<AudioSource> ().Play ();

	}
	void a2(){
		// The house shake waits 0.5 s and then lasts 1.5 s, so it overlaps the following swings.
		iTween.ShakePosition(GameObject.Find ("house"), iTween.Hash ("amount",new Vector3(0.02f, 0.02f, 0.02f), "time",1.5f, "delay",0.5f));
		iTween.RotateTo(GameObject.Find("ball"), iTween.Hash("Z", -9f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "a3", "oncompletetarget", gameObject));
	}
	void a3(){
		iTween.RotateTo(GameObject.Find("ball"), iTween.Hash("Z", 10f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "a4", "oncompletetarget", gameObject));
		GameObject.Find ("hamer").GetComponent<AudioSource> ().Play ();
	}
	void a4(){
		// The crack sprite fades in over two steps: alpha 0.15 here, then 0.3 in a6.
		crack1 ();
		iTween.RotateTo(GameObject.Find("ball"), iTween.Hash("Z", -9f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "a5", "oncompletetarget", gameObject));
	}
	
	void a5(){
		iTween.RotateTo(GameObject.Find("ball"), iTween.Hash("Z", 10f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "a6", "oncompletetarget", gameObject));
		GameObject.Find ("hamer").GetComponent<AudioSource> ().Play ();
	}
	void a6(){
		
		crack11 ();
		iTween.RotateTo(GameObject.Find("ball"), iTween.Hash("Z", 0f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "move1", "oncompletetarget", gameObject));
	}

	void move1(){
		GameObject.Find ("ball").GetComponent<tk2dButton> ().enabled = false;
		// The ball moves off to the left, and its arrival hands control to hammer.
		iTween.MoveTo(GameObject.Find("ball"), iTween.Hash("x", -7.88f, "y", 4.32f, "time",1f,"easeType", iTween.EaseType.easeOutBounce,"oncomplete","hammer","oncompletetarget",this.gameObject));

	}
	void hammer(){
		iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", -4.5f, "y", -2.79f, "time",1f,"easeType", iTween.EaseType.easeOutBounce,"oncomplete","hm","oncompletetarget",this.gameObject));
		// Same endless pulse as the ball's, started here so the hammer keeps pulsing until hammer1
		// pauses it.
		iTween.ScaleTo(GameObject.Find("hammer"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
	}
	void hm(){
		Debug.Log ("hammer1 drag");
		// DragScene1 is attached only once the hammer has landed, and p1 is set at the same
		// moment.
		GameObject.Find ("hammer").AddComponent<DragScene1>();
		GameManager.Instance.p1 = true;
	}
	public void hammer1(){
		// Starts the first hammer stage. The swings go b1, bb2, bb3, b2, b3, b4, alternating
		// between 35 and 0 degrees, and each swing back to 0 in b1, bb3 and b3 plays the hammer
		// sound.
		iTween.Pause (GameObject.Find ("hammer"));
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 35f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "b1", "oncompletetarget", gameObject));
	}
	void b1(){
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 0f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "bb2", "oncompletetarget", gameObject));
		GameObject.Find ("hamer").GetComponent<AudioSource> ().Play ();
	}
	void bb2(){
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 35f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "bb3", "oncompletetarget", gameObject));
	
	}
	void bb3(){
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 0f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "b2", "oncompletetarget", gameObject));
		GameObject.Find ("hamer").GetComponent<AudioSource> ().Play ();
	}
	void b2(){
		// The c1 crack goes to alpha 0.3 here and becomes fully opaque in b4.
		crack2 ();
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 35f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "b3", "oncompletetarget", gameObject));
	}
	void b3(){
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 0f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "b4", "oncompletetarget", gameObject));
		GameObject.Find ("hamer").GetComponent<AudioSource> ().Play ();
	}
	void b4(){
		crack22 ();
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 0f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "move2", "oncompletetarget", gameObject));
	}
	void move2(){
		// Resume restarts the scale pulse paused in hammer1, and a new ScaleTo is started after
		// the move as well.
		iTween.Resume (GameObject.Find ("hammer"));
		iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", -4.5f, "y", -2.79f, "time",1f,"easeType", iTween.EaseType.easeOutBounce,"oncomplete","b5","oncompletetarget",this.gameObject));
		iTween.ScaleTo(GameObject.Find("hammer"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));

	}
	void b5(){
		Debug.Log ("hammer2 drag");
		// Each stage adds another DragScene1 to the same hammer object, so after three stages it
		// holds three of them.
		GameObject.Find ("hammer").AddComponent<DragScene1>();
		GameManager.Instance.p2 = true;
	}
	public void hammer2(){
		
		// Unlike hammer1, the pause comes in b6, after this first swing has already started.
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 35f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "b6", "oncompletetarget", gameObject));
	}
	void b6(){
		iTween.Pause (GameObject.Find ("hammer"));
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 0f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "bb7", "oncompletetarget", gameObject));
		GameObject.Find ("hamer").GetComponent<AudioSource> ().Play ();
	}
	void bb7(){
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 35f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "bb8", "oncompletetarget", gameObject));

	}
	void bb8(){
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 0f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "b7", "oncompletetarget", gameObject));
		GameObject.Find ("hamer").GetComponent<AudioSource> ().Play ();
	}
	void b7(){
		// The c2 crack follows the same 0.3-then-1 alpha pattern as c1, here and in b9.
		crack3 ();
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 35f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "b8", "oncompletetarget", gameObject));
	}
	void b8(){
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 0f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "b9", "oncompletetarget", gameObject));
		GameObject.Find ("hamer").GetComponent<AudioSource> ().Play ();
	}
	void b9(){
		crack33 ();
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 0f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "move3", "oncompletetarget", gameObject));
	
	}
	void move3(){
		iTween.Resume (GameObject.Find ("hammer"));
		iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", -4.5f, "y", -2.79f, "time",1f,"easeType", iTween.EaseType.easeOutBounce,"oncomplete","b10","oncompletetarget",this.gameObject));
		iTween.ScaleTo(GameObject.Find("hammer"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));

	}
	void b10(){
		Debug.Log ("hammer3 drag");
		GameObject.Find ("hammer").AddComponent<DragScene1>();
		// p3 is set after the third hammer landing, just as p1 and p2 were.
		GameManager.Instance.p3 = true;
	}
	public void hammer3(){
		iTween.Pause (GameObject.Find ("hammer"));
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 35f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "b11", "oncompletetarget", gameObject));
	}
	void b11(){
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 0f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "bb12", "oncompletetarget", gameObject));
		GameObject.Find ("hamer").GetComponent<AudioSource> ().Play ();
	}
	void bb12(){
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 35f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "bb13", "oncompletetarget", gameObject));

	}
	void bb13(){
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 0f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "b12", "oncompletetarget", gameObject));
		GameObject.Find ("hamer").GetComponent<AudioSource> ().Play ();
	}
	void b12(){
		// The c3 crack reaches alpha 0.3 here and is fully shown in b14, which completes the set
		// of cracks.
		crack4 ();
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 35f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "b13", "oncompletetarget", gameObject));
	}
	void b13(){
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 0f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "b14", "oncompletetarget", gameObject));
		GameObject.Find ("hamer").GetComponent<AudioSource> ().Play ();
	}
	void b14(){
		crack44 ();
		iTween.RotateTo(GameObject.Find("hammer"), iTween.Hash("Z", 0f, "time", 1f, "speed", 60f, "easetype", iTween.EaseType.linear, "oncomplete", "move4", "oncompletetarget", gameObject));
	}
	void move4(){
		// The hammer leaves to x -10.5, and only after it arrives does the bomb drop in.
		iTween.MoveTo(GameObject.Find("hammer"), iTween.Hash("x", -10.5f, "y", 1.32f, "time",1f,"easeType", iTween.EaseType.easeOutBounce,"oncomplete","bomb","oncompletetarget",this.gameObject));
	}
	void bomb(){
		iTween.MoveTo(GameObject.Find("bomb"), iTween.Hash("x", -3.67f, "y", -2.54f, "time",1f,"easeType", iTween.EaseType.easeOutBounce,"oncomplete","bomb1","oncompletetarget",this.gameObject));
		iTween.ScaleTo(GameObject.Find("bomb"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
	}
	void bomb1(){
		Debug.Log ("bomb drag");
		GameObject.Find ("bomb").AddComponent<DragScene1>();
		// The bomb gets DragScene1 and sets p4 only after its bounce has finished.
		GameManager.Instance.p4 = true;
	}
	public void blast(){
		iTween.Pause (GameObject.Find ("bomb"));
		// Calling blast again resets i to 10 and starts a second tick chain, and both chains lower
		// the same counter.
		i = 10;
		StartCoroutine(countdown (0.5f));
	}
	/// <summary>
	/// Each tick waits, plays the clock, lowers i and shows it. The first tick comes after 0.5 s
	/// and the rest after 0.6 s each, so the display goes from 9 down to 0 and the blast happens
	/// after 0.5 + 9 × 0.6 = 5.9 s.
	/// </summary>
	IEnumerator countdown(float duration ){
		yield return new WaitForSeconds (duration);
		GameObject.Find ("clock").GetComponent<AudioSource> ().Play ();
		i = i - 1;
		count.text = i.ToString ();
		// The next tick is scheduled only while i is still at least 1, so the chain stops by
		// itself once it shows 0.
		if (i >= 1) {
			StartCoroutine (countdown (0.6f));
		}
		if (i == 0) {
			
			GameObject.Find ("Fireball").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("clock").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("bmb").GetComponent<AudioSource> ().Play ();
			iTween.ShakePosition(GameObject.Find ("house"), iTween.Hash ("amount",new Vector3(0.02f, 0.02f, 0.02f), "time",1.5f, "delay",0.5f));
			// Setting alpha to 0 hides the bomb sprite, but its GameObject stays in the scene.
			GameObject.Find ("bomb").GetComponent<tk2dSprite> ().color = new Color(1.0f, 1.0f,1.0f,0);
			// Destroying the text mesh component removes the countdown number from the screen.
			Destroy (count);
			hideHouse ();
	}


}
	void hideHouse(){
		// Every house-related sprite, including all the crack layers, is hidden by setting its
		// alpha to 0 rather than by deactivating it.
		GameObject.Find ("house").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		GameObject.Find ("plant1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		GameObject.Find ("plant2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		GameObject.Find ("crack").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		GameObject.Find ("c1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		GameObject.Find ("c2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		GameObject.Find ("c3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0);
		showSoil ();

	}
	void showSoil(){
	GameObject.Find ("soil").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		// The soil stays on screen for 3 s before the next button and particles appear.
		StartCoroutine (waitforAnimation4 (3f));
	}
	IEnumerator waitforAnimation4(float duration){
		yield return new WaitForSeconds (duration);
		play11 ();

	}
	public void play11(){
		// No oncomplete is set here, so the chain ends once the next button arrives and keeps
		// pulsing.
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 4.15f, "y", -0.75f, "time",1f,"easeType", iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic, "loopType", iTween.LoopType.pingPong));
		particles ();
	}
	public void play(){
		
		// The interstitial is requested before the click sound and the scene change.
		TsAdsManager.ShowAdmobInterstitial ();
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// Loads the scene with build index 2.
		Application.LoadLevel (2);
	}
	void crack1(){
		// crack1 to crack44 only change sprite alpha: 0.3 marks a partly visible crack and 1 a
		// fully shown one.
		GameObject.Find ("crack").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0.15f);
	}
	void crack11(){
		GameObject.Find ("crack").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0.3f);

	}
	void crack2(){
		GameObject.Find ("c1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0.3f);

	}
	void crack22(){
		GameObject.Find ("c1").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);

	}
	void crack3(){
		GameObject.Find ("c2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0.3f);

	}
	void crack33(){
		GameObject.Find ("c2").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);

	}
	void crack4(){
		GameObject.Find ("c3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0.3f);

	}
	void crack44(){
		GameObject.Find ("c3").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);

	}
	void particles(){
		// Plays the task sound and starts the six particle systems together as the finishing
		// effect.
		GameObject.Find ("tasksound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("p22").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("p55").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("p33").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("p66").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("p44").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("p77").GetComponent<ParticleSystem> ().Play ();
	}
	void Update(){
		
	}
}
