using UnityEngine;

public class drinkWater : MonoBehaviour {

	public static bool swim=false;
	public GameObject Waterbtn;
	// Use this for initialization
	void Start () {
		Waterbtn.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The water button is shown only while the player is inside this trigger.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Player") {
			Waterbtn.SetActive(true);

		}
	}
	void OnTriggerExit(Collider col){
		if (col.gameObject.tag == "Player") {
			Waterbtn.SetActive(false);
			
		}
	}
}
