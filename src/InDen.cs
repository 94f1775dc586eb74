/*
 * Runs the den scene's family animations and AI. Each frame it checks whether the player is inside
 * the den entrance: inside, it resets PlayerAnimationC.sec to zero and also shows pati unless the
 * saved Level is 5; outside, it hides pati. Three public toggles (sleep, stayinDen, SitinDen) each
 * flip their own flag. They then either make the animated family play "Rest" and disable their
 * AIfriendC scripts, or play "butting_heads" and turn those scripts back on. The flags are
 * separate, so one toggle never resets another's state.
 */
using UnityEngine;
using System.Collections;

public class InDen : MonoBehaviour {


	bool sleepplayer;
	bool stayFamily;
	bool Sit;
	public Animation[] anim;
	public AIfriendC[] mateChild;
	public PlayerAnimationC player;
	public GameObject pati;
	public GameObject cfpp1;

	void Start () {
		pati.SetActive (false);
		for (int i = 0; i < anim.Length; i++) {
			Animation anm = anim [i].GetComponent<Animation> ();

		}
	}

	void Update () {
		// Level is read from PlayerPrefs every frame. On level 5 the timer is still held at zero,
		// but pati is not changed.
		if (enterINDen.denEntrance==true&&PlayerPrefs.GetInt("Level")==5) {
			PlayerAnimationC.sec = 0;

		}
		if (enterINDen.denEntrance==true&&PlayerPrefs.GetInt("Level")!=5) {
			PlayerAnimationC.sec = 0;
			pati.SetActive (true);
		}
		if (enterINDen.denEntrance==false) {
			pati.SetActive (false);
		}
	}
	/// <summary>
	/// Both ifs test the flag after it has flipped, so exactly one branch runs per call. Resting
	/// also hides cfpp1 and turns off the player's PlayerAnimationC, and the second call restores
	/// both.
	/// </summary>
	public void sleep(){
		sleepplayer = !sleepplayer;
		if (sleepplayer) {
			cfpp1.SetActive (false);
			for (int i = 0; i < anim.Length; i++) {
				Animation anm = anim [i].GetComponent<Animation> ();
				anm.Play ("Rest");
			}
			for (int i = 0; i < mateChild.Length; i++) {
				mateChild [i].GetComponent<AIfriendC> ().enabled = false;
			}
			player.GetComponent<PlayerAnimationC> ().enabled = false;
		} 
		if (!sleepplayer) {
			cfpp1.SetActive (true);
				
			for (int i = 0; i < anim.Length; i++) {
				Animation anm = anim [i].GetComponent<Animation> ();
				anm.Play ("butting_heads");
			}
			for (int i = 0; i < mateChild.Length; i++) {
				mateChild [i].GetComponent<AIfriendC> ().enabled = true;
			}
			player.GetComponent<PlayerAnimationC> ().enabled = true;
		}
		
	}
	/// <summary>
	/// Same toggle as SitinDen, but anim[0] keeps whatever clip it was playing.
	/// </summary>
	public void stayinDen(){
		stayFamily = !stayFamily;
		if (stayFamily) {
			for (int i = 0; i < anim.Length; i++) {
				if (i != 0) {
					Animation anm = anim [i].GetComponent<Animation> ();
					anm.Play ("Rest");
				}
			}
			for (int i = 0; i < mateChild.Length; i++) {
				mateChild [i].GetComponent<AIfriendC> ().enabled = false;
			}
		} 
		if (!stayFamily) {
			for (int i = 0; i < anim.Length; i++) {
				if (i != 0) {
					Animation anm = anim [i].GetComponent<Animation> ();
					anm.Play ("butting_heads");
				}
			}
			for (int i = 0; i < mateChild.Length; i++) {
				mateChild [i].GetComponent<AIfriendC> ().enabled = true;
			}
		}
	}
	public void SitinDen(){
		Sit = !Sit;
		if (Sit) {
			for (int i = 0; i < anim.Length; i++) {
				
				Animation anm = anim [i].GetComponent<Animation> ();
				anm.Play ("Rest");
			}
			for (int i = 0; i < mateChild.Length; i++) {
				mateChild [i].GetComponent<AIfriendC> ().enabled = false;
			}
		} 
		if (!Sit) {
			for (int i = 0; i < anim.Length; i++) {

				Animation anm = anim [i].GetComponent<Animation> ();
				anm.Play ("butting_heads");
			}
			for (int i = 0; i < mateChild.Length; i++) {
				mateChild [i].GetComponent<AIfriendC> ().enabled = true;
			}
		}
	}
	/// <summary>
	/// Once started as a coroutine, it waits 1.5 seconds, then plays "Sleep" on every anim entry.
	/// </summary>
	IEnumerator startsleep() {
		yield return new WaitForSeconds(1.5f);
		print ("");
		for (int i = 0; i < anim.Length; i++) {

			Animation anm = anim [i].GetComponent<Animation> ();
			anm.Play ("Sleep");
		}

	}
}
