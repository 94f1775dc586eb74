using UnityEngine;

public class energy : MonoBehaviour {

	public static bool fuel=false;
	// Use this for initialization
	void Start () {
		// fuel is static and survives scene loads, so it is cleared here.
		fuel=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag=="Player"){
			fuel=true;
			print(fuel);
		}
	}
}
