using UnityEngine;
using System.Collections;

public class collide : MonoBehaviour {
	public static bool boundry=false;
	public GameObject info;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {
			info.SetActive(true);
			// The warning hides one second after each entry, but boundry stays true.
			StartCoroutine("endinfo");
			boundry=true;
			print ("good");
		}

	}
	IEnumerator endinfo()
	{
		yield return new WaitForSeconds (1f);
		info.SetActive (false);

	}
}
