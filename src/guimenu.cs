/*
 * Controls the main menu. PlayGame loads scene 1. The exit flow goes from ExitGame, which shows
 * the rate panel and disables the menu buttons, through noRate or rateNow to the quit panel. There
 * YesPress quits and NoPress restores the menu. triggerAudio switches the global listener volume
 * between 0 and 1 and swaps the button sprite loaded from Resources.
 */
using UnityEngine;
using UnityEngine.UI;

public class guimenu : MonoBehaviour {
	public GameObject  Mainmenu;
	public GameObject  quitMenu;
	public Button  play;
	public Button more;
	public Button rate;
	public Button volumeBtn;
	public Button exit;
	public GameObject rateUs;
	public float myTimer = 200.0f;
	private bool skybox  = true;
	private float sec;
	private Color col;
	private int i,j,sky;

	void Start () 
	{

		Time.timeScale = 1;
		play = play.GetComponent<Button>();
		more = more.GetComponent<Button>();
		rate = rate.GetComponent<Button>();
		exit = exit.GetComponent<Button>();
		quitMenu.SetActive (false);
		rateUs.SetActive(false);
		volumeBtn = volumeBtn.GetComponent <Button>();
	}
	public void PlayGame ()
	{
		allAds.adMobIntWithUnity ();
		Application.LoadLevel (1);
		
	}

	void Update ()
	{
		sec += Time.deltaTime;
		int tempSec = Mathf.FloorToInt (sec);
		// On every frame whose whole-second count is a multiple of 5, Update returns early. sky
		// advances only on the first such second, since nothing sets skybox back to true.
		if (tempSec % 5 == 0) {
			if (skybox) {
				
				sky++;
				if (sky == 6) {
					sky = 1;
					
				}
				skybox = false;
			}
			
			return;
		}
		myTimer += Time.deltaTime;
		int tempTime = Mathf.FloorToInt (myTimer);
		// i goes up once on entering each even second of myTimer and wraps from 4 to 0. j blocks a
		// second increment within the same second.
		if (tempTime % 2 == 0) {
			if (j == 0) {
				i++;
				j = 1;
			}
			if (i == 4) {
				i = 0;
			}
		}
		if (tempTime % 2 != 0) {
			
			j = 0;
		}

	}
	
	public void triggerAudio(){
		if(AudioListener.volume >0){

			AudioListener.volume = 0;
			// The sprites named "off" and "on" must be in a Resources folder, or the loaded sprite
			// is null.
			volumeBtn.GetComponent <Image>().sprite = Resources.Load<Sprite>("off");
			
		}
		else{
			   
			AudioListener.volume = 1;
			volumeBtn.GetComponent <Image>().sprite = Resources.Load<Sprite>("on");
		}
		
	}
	public void ExitGame ()
	{
		Mainmenu.SetActive (false);
		rateUs.SetActive(true);
		play.enabled = false;
		rate.enabled = false;
		more.enabled = false;
		exit.enabled = false;
		volumeBtn.enabled = false;
	
	}
	public void NoPress ()
	{
		quitMenu.SetActive (false);
		Mainmenu.SetActive (true);
		
		play.enabled = true;
		rate.enabled = true;
		more.enabled = true;
		volumeBtn.enabled = true;
		exit.enabled = true;
	}
	public void YesPress ()
	{
		Application.Quit ();
	}
	/// <summary>
	/// Rate us button
	/// </summary>
	public void rateWindow(){
		Application.OpenURL ("market://details?id=" + allAds.PACKAGE_NAME);
	}
	
	public void moreApps(){

		Application.OpenURL (allAds.MORE_APPS_URL);
	}
	
	public void noRate(){
		Mainmenu.SetActive (false);
		rateUs.SetActive(false);
		quitMenu.SetActive (true);
	}
	
	public void rateNow(){
		rateUs.SetActive(false);
		quitMenu.SetActive (true);
	}
	
	public void ok(){
		play.enabled = true;
		rate.enabled = true;
		more.enabled = true;
		volumeBtn.enabled = true;
		exit.enabled = true;
	}
	
}
