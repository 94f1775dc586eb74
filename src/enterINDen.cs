using UnityEngine;

public class enterINDen : MonoBehaviour {
	public static bool denEntrance=false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// denEntrance is true only while the player stays inside this trigger.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {
			denEntrance=true;

		}
			
	}

	void OnTriggerExit(Collider col){
		if (col.gameObject.tag == "Player") {
			
			denEntrance=false;

		}

	}
}
