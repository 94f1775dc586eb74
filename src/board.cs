/*
 * Restores the saved string into the input field on the first frame after load; an empty saved
 * value leaves the field unchanged. show() saves non-empty input to PlayerPrefs and loads scene
 * index 2.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Timers;

public class board : MonoBehaviour {
	public string stringToEdit;
	public InputField Input;
	 TouchScreenKeyboard keyboard;
	 int i;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		stringToEdit = PlayerPrefs.GetString ("stringToEdit");
		if (i == 0) {

			if(stringToEdit == string.Empty){

			}else{
				Input.text=stringToEdit;
			}

			i=1;
		}
	}

	public void show(){
		if (Input.text != string.Empty) {
			stringToEdit = Input.text;
			PlayerPrefs.SetString ("stringToEdit", stringToEdit);
			i=0;
			Application.LoadLevel(2);
		}
	}
	void OnGUI(){
	}

}
