using UnityEngine;

public class Rotate : MonoBehaviour {

	// Update is called once per frame
	public float angleXPerSecond;
	public float angleYPerSecond;
	public float angleZPerSecond=140;
	void Update () {
		// Only the Y rate is applied, in degrees per second.
		transform.Rotate(0,angleYPerSecond*Time.deltaTime,0);
	}
}
