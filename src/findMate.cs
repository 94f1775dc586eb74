using UnityEngine;
using System.Collections;

public class findMate : MonoBehaviour {
	public Animation anim;
	public GameObject Player;
	// Use this for initialization
	void Start () {
		anim=GetComponent<Animation>();
	}
	
	// Update is called once per frame
	void Update () {

		if (gameplay.find) {
			anim.Play("walk");
			transform.LookAt(Player.transform);
			transform.position = Vector3.MoveTowards(transform.position, Player.transform.position, 100);
			// find is cleared right away, so the mate turns and moves toward the player only once per
			// request.
			gameplay.find=false;
		}
	}
	IEnumerator loveEnd()
	{
		yield return new WaitForSeconds(5f);
		GetComponent<AudioSource>().Stop();
	}
}
