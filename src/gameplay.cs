/*
 * Runs one level of play. Start resets the static counters and panels once per scene load. Each
 * Update then reloads the level, restart flag and score from PlayerPrefs, places the player, and
 * activates that level's enemies one time. Update also turns the Isdead and playerdead signals
 * into score, progress-bar and fail steps. A full bar, or reaching the mate on levels 3 and 6,
 * starts successwait, which ends in CompleteMission storing the next level and reloading the
 * scene. A death starts failwind, which calls Restart to set the Restart key and reload.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class gameplay : MonoBehaviour
{
	[Separator("GUI")]
	//************SUCCESS WINDOW
	public GameObject Success;
	//**********INFO WINDOW
	public GameObject info;
	public GameObject info1;
	public GameObject Alphainfo;
	//**********PAUSE PANEL
	public GameObject pause;
		
	public GameObject attackbtn;
	//**********ALL CANVASES
	public GameObject AllCanvases;
	// Control mobiles buttons
	public GameObject cfpp;
	// Info Countdown Canvas
	public GameObject infoCanvas;
	//In app Panel
	public GameObject inappPanel;
	//Leaves
	public GameObject Leaves;
	//More games
	public GameObject moreGames;
	//Map
	public GameObject Map;
	//BackBtn
	public GameObject BackBtn;
	//HealthTimerCanvas
	public GameObject HealthTimerCanvas;
	//Total score text
	public Text totalScoreScene;
	//GUI Enemy Attacking
	public Text infotxt;
	//GUI LVL AMOUNT
	public Image lvlimg;
	public Text lvltxt;
	private GameObject mainModel;
	
	[Separator("ARRAYS")]
	public GameObject[] Enemy;
	public GameObject[] deadAnimal;
	public Renderer[] PenguinForText;
	public Texture2D[] texture;
	public Transform[] Penguin;
	
	[Separator ("General")]
	public GameObject SceneCam;
	indexinfo indexscript;
	public GameObject InfoCam;
	public Transform tigerPos;
	public Transform tigermatePos;
	public GameObject PenguinMate;
	public GameObject PenguinChild;
	[HideInInspector]
	public int Currentlevel= 1;
	[HideInInspector]
	public int TotalScore;
	[HideInInspector]
	public int startlevel = 1;
	private int setTexture;
	private float dist;	
	/// <summary>
	/// Mirrors the PlayerPrefs key Restart. A value of 1 means Restart reloaded the scene, so the
	/// player goes to tigerPos instead of the saved position.
	/// </summary>
	public static int restart;
	/// <summary>
	/// Isdead and playerdead are one-frame signals: Update handles each and clears it in the same
	/// frame, so two kills flagged before one Update count once.
	/// </summary>
	public static bool leaf, Isdead, playerdead;
	
	public static int horse, hare, zebra,
	gazelle,fox,lion,tiger,cheeta,wolf,
	crocodile,snake,jaguar,elephant,boar,
	bison,gorila,sheep,hen,rhino,duck,
	buffalo,deer,giraffe,hyna;

	public static bool pickPenguin, pickGazelle;
	[HideInInspector]
	public float myTimer = 0f;
	/// <summary>
	/// Set by the first Start to run. A later Start that finds it already set returns before any
	/// reset step.
	/// </summary>
	public static gameplay ins;		
	private bool skybox = true;
	private float sec;
	public static bool find = false;
	private Color col;
	/// <summary>
	/// One-shot guards. i marks the level's enemies as spawned, or on levels 3 and 6 the mate
	/// success as started. j marks the mate spawn or the full-bar success, and m marks the player
	/// as placed. CompleteMission sets all three back to 0.
	/// </summary>
	private int i;
	private int j;
	private int m;
	private int sky;
	private int time;
	void Start ()
	{
		allAds.chartboostAdsInter ();
		attackbtn.SetActive (true);
		col = new Color ();

		if (ins == null)
			ins = this;	
		else
			return;
			
		// Time.timeScale survives scene loads, so without this a reload made while exit had it at
		// 0 would stay frozen.
		Time.timeScale = 1;
		find = false;
		leaf = false;
		horse = 0;
hare = 0;
zebra  = 0;
gazelle = 0;
fox = 0;
lion = 0;
tiger = 0;
cheeta  = 0;
wolf = 0;
crocodile = 0;
 jaguar = 0;
 elephant = 0;
 boar = 0;
 bison = 0;
snake = 0;
 gorila = 0;
 sheep = 0;
 buffalo = 0;
 hyna = 0 ;
 rhino = 0;
 hen = 0;
 giraffe = 0;
 deer = 0;
 duck = 0;
		
		info.SetActive (false); 
		info1.SetActive (false); 
		Alphainfo.SetActive (false); 
		deadAnimal [0].SetActive(false);
		Map.SetActive (true);
		for (int i = 0; i < Penguin.Length; i++) {
			Penguin [i].gameObject.SetActive (false);
		}
		BackBtn.SetActive (false);
		infoCanvas.SetActive (false);
		SceneCam.SetActive (true);
		InfoCam.SetActive (false);
		TotalScore = PlayerPrefs.GetInt ("Totalscore");
		totalScoreScene.text = TotalScore.ToString ();
		Success.SetActive (false);
		pause.SetActive (false);
		startlevel =PlayerPrefs.GetInt("StartLevel");
		Currentlevel = PlayerPrefs.GetInt ("Level");
		
		// A missing StartLevel key reads as 0. The first run therefore forces Level to 1 and
		// stores StartLevel 2, so this runs only until PlayerPrefs is cleared.
		if(startlevel < 2){
			Currentlevel = PlayerPrefs.GetInt ("Level");
			PlayerPrefs.SetInt("Level",1);
			Currentlevel = PlayerPrefs.GetInt ("Level");
			PlayerPrefs.SetInt("StartLevel",2);
		}

	}
	
	void Update ()
	{
		
		
		Currentlevel = PlayerPrefs.GetInt ("Level");
		restart = PlayerPrefs.GetInt ("Restart");
		TotalScore = PlayerPrefs.GetInt ("Totalscore");
		
		totalScoreScene.text = TotalScore.ToString ();
		// The position saved by the last frame is read before this frame's local position is
		// written to PlayerPrefs, so a reload can put the player where they were.
		float posx = PlayerPrefs.GetFloat("SetPosx");
		float posy = PlayerPrefs.GetFloat("SetPosy");
		float posz = PlayerPrefs.GetFloat("SetPosz");
		PlayerPrefs.SetFloat("SetPosx",Penguin [0].transform.localPosition.x);
		PlayerPrefs.SetFloat("SetPosy",Penguin [0].transform.localPosition.y);
		PlayerPrefs.SetFloat("SetPosz",Penguin [0].transform.localPosition.z);
		
		// Restart stored 1 before reloading. The player is moved to tigerPos, the key is cleared,
		// and m is set so the saved-position restore below is skipped for this load.
		if(restart == 1){
		Penguin [0].transform.position = tigerPos.transform.position;
		PlayerPrefs.SetInt("Restart",0);
		restart = PlayerPrefs.GetInt("Restart");
		m=1;
		}
		// On a load without restart, the player returns once to the position stored by earlier
		// frames.
		if(startlevel != 1 && m == 0 && restart == 0){
		
		Penguin [0].transform.localPosition = new Vector3(posx,posy,posz);
			m = 1;
			
		}
		
		// Levels 3 and 6 are won by reaching the mate rather than by kills, so the bar and its
		// text are hidden there.
		if (Currentlevel == 3 || Currentlevel ==6) {
		lvlimg.enabled = false;
		lvltxt.enabled = false;	
		}
		else{
			lvlimg.enabled = true;
			lvltxt.enabled = true;
		}
		// When a ragdoll is being eaten, the matching dead model is shown and the rest of this
		// frame is skipped. RagdolsFalse starts only in the frame that shows it.
		if (StatusC.EatRagdol) {
			
			for(int i=0; i < deadAnimal.Length;i++)
			{
				
				
			// Dead models are matched by GameObject name against RagdolName. With no match the
			// rest of Update runs as usual.
			if(deadAnimal[i].name == StatusC.RagdolName){
				if(!deadAnimal[i].activeSelf){
					StartCoroutine (RagdolsFalse ());
				}
					deadAnimal[i].SetActive(true);
				
					
				return;
			}
			}
		}
		// Each kill level shows the player and activates a fixed list of Enemy indices once. Every
		// index in a list must be below Enemy.Length.
		if (Currentlevel == 1 && i == 0) {
			Penguin [0].gameObject.SetActive (true);
			int[] enemyarray = new int[] { 8, 9 };
			for (int j=0; j<enemyarray.Length; j++) {
				Enemy [enemyarray [j]].SetActive (true);
				
			}
			i = 1;
			Map.SetActive(true);
		}
		if (Currentlevel == 2 && i == 0) {
			Penguin [0].gameObject.SetActive (true);
			int[] enemyarray = new int[] { 1,2,9,3,4,5 };
			for (int j=0; j<enemyarray.Length; j++) {
				Enemy [enemyarray [j]].SetActive (true);
				
			}
			i = 1;
			Map.SetActive(true);
		}
		// On level 3 the first frame spawns the mate and starts infogame. Afterwards every frame
		// checks the distance, and the first frame under 10 units sets find and starts
		// successwait, guarded by i.
		if (Currentlevel == 3) {
			
			if(j == 0){
			Penguin [0].gameObject.SetActive (true);
			PenguinMate.gameObject.SetActive(true);
			StartCoroutine ("infogame");
			j=1;
			Map.SetActive(true);
			}
			dist = Vector3.Distance (Penguin[0].transform.position, PenguinMate.transform.position);
			if (dist < 10) {
			print(Currentlevel);
				
			if (i == 0) {
				find = true;
				StartCoroutine ("successwait");
				i = 1;
			}
			}
			
		}
		if (Currentlevel == 4 && i == 0) {
			PenguinMate.gameObject.SetActive(false);
			Penguin [0].gameObject.SetActive (true);
			int[] enemyarray = new int[] { 1,2,16,3,4,5,7,8};
			for (int j=0; j<enemyarray.Length; j++) {
				Enemy [enemyarray [j]].SetActive (true);
				
			}
			i = 1;
			Map.SetActive(true);
		}
		if (Currentlevel == 5 && i == 0) {
			Penguin [0].gameObject.SetActive (true);
			// Indices 3, 4 and 5 appear twice; SetActive(true) on an already active object changes
			// nothing.
			int[] enemyarray = new int[] { 1,2,3,4,5,6,16,3,4,5,7,8,0,14 };
			for (int j=0; j<enemyarray.Length; j++) {
				Enemy [enemyarray [j]].SetActive (true);
				
			}
			i = 1;
			Map.SetActive(true);
		}
		// Level 6 works like level 3 but also spawns the child and Enemy 14 and 9, with a tighter
		// radius of 5 units.
		if (Currentlevel == 6) {
			if(j == 0){
				Penguin [0].gameObject.SetActive (true);
				PenguinMate.gameObject.SetActive(true);
				PenguinChild.gameObject.SetActive(true);
				int[] enemyarray = new int[] { 14, 9};
				for (int j=0; j<enemyarray.Length; j++) {
					Enemy [enemyarray [j]].SetActive (true);
					
				}
				StartCoroutine ("infogame");
				j=1;
				Map.SetActive(true);
			}
			dist = Vector3.Distance (Penguin[0].transform.position, PenguinMate.transform.position);
			if (dist < 5 && i == 0) {
				find = true;
				StartCoroutine ("successwait");
				i = 1;
			}
			
		}
		if (Currentlevel == 7 && i == 0) {
			PenguinChild.gameObject.SetActive(false);
			PenguinMate.gameObject.SetActive(false);
			Penguin [0].gameObject.SetActive (true);
			int[] enemyarray = new int[] { 1,2,3,4,5,6,16,3,4,5,7,8,0,14,10,12};
			for (int j=0; j<enemyarray.Length; j++) {
				Enemy [enemyarray [j]].SetActive (true);
				
			}
						Map.SetActive(true);
			i = 1;
		}
		
		if (Currentlevel == 8 && i == 0) {
			Penguin [0].gameObject.SetActive (true);
			int[] enemyarray = new int[] { 1,2,3,4,5,6,16,3,4,5,7,8,0,14,10,12};
			for (int j=0; j<enemyarray.Length; j++) {
				Enemy [enemyarray [j]].SetActive (true);
				
			}
			Map.SetActive(true);
			i = 1;
		}
		
		if (Currentlevel == 9 && i == 0) {
		
			Penguin [0].gameObject.SetActive (true);
			// Levels 9 to 15 activate every Enemy from index 5 to the end.
			for (int j=5; j<Enemy.Length; j++) {
				Enemy [j].SetActive (true);
				
			}
			Map.SetActive(true);
			i = 1;
		}
		
		if (Currentlevel == 10 && i == 0) {
		
			Penguin [0].gameObject.SetActive (true);
			for (int j=5; j<Enemy.Length; j++) {
				Enemy [j].SetActive (true);
				
			}
			Map.SetActive(true);
			i = 1;
		}
		if (Currentlevel == 11 && i == 0) {
		
			Penguin [0].gameObject.SetActive (true);
			for (int j=5; j<Enemy.Length; j++) {
				Enemy [j].SetActive (true);
				
			}
			Map.SetActive(true);
			i = 1;
		}
		
		if (Currentlevel == 12 && i == 0) {
		
			Penguin [0].gameObject.SetActive (true);
			for (int j=5; j<Enemy.Length; j++) {
				Enemy [j].SetActive (true);
				
			}
			Map.SetActive(true);
			i = 1;
		}
		if (Currentlevel == 13 && i == 0) {
		
			Penguin [0].gameObject.SetActive (true);
			for (int j=5; j<Enemy.Length; j++) {
				Enemy [j].SetActive (true);
				
			}
			Map.SetActive(true);
			i = 1;
		}
		
		if (Currentlevel == 14 && i == 0) {
		
			Penguin [0].gameObject.SetActive (true);
			for (int j=5; j<Enemy.Length; j++) {
				Enemy [j].SetActive (true);
				
			}
			Map.SetActive(true);
			i = 1;
		}
		if (Currentlevel == 15 && i == 0) {
		
			Penguin [0].gameObject.SetActive (true);
			for (int j=5; j<Enemy.Length; j++) {
				Enemy [j].SetActive (true);
				
			}
			Map.SetActive(true);
			i = 1;
		}
		
		
		// Each kill adds 300 to the stored score and a per-level step to the bar. fillAmount is
		// clamped at 1, so level 1 needs 2 kills (0.8 then 1). Level 2 needs 2 (0.5 + 0.5), and
		// levels 4 and 5 need 4 (about 0.9 after three). The text shows the percentage, for
		// example 80% after one level-1 kill.
		if (Isdead) {
			PlayerPrefs.SetInt ("Totalscore", PlayerPrefs.GetInt ("Totalscore") + 300);
			TotalScore = PlayerPrefs.GetInt ("Totalscore");
			totalScoreScene.text = TotalScore.ToString ();
			if (Currentlevel == 1) {
				lvlimg.fillAmount = lvlimg.fillAmount + 0.8f;
				lvltxt.text = (lvlimg.fillAmount*100).ToString()+"%";
			}
			if (Currentlevel == 2) {
				lvlimg.fillAmount = lvlimg.fillAmount + 0.5f;
				lvltxt.text = (lvlimg.fillAmount*100).ToString()+"%";
			}
			if (Currentlevel == 4) {
				lvlimg.fillAmount = lvlimg.fillAmount + 0.3f;
				lvltxt.text = (lvlimg.fillAmount*100).ToString()+"%";
			}
			if (Currentlevel == 5) {
				lvlimg.fillAmount = lvlimg.fillAmount + 0.3f;
				lvltxt.text = (lvlimg.fillAmount*100).ToString()+"%";
			}
			if (Currentlevel == 7) {
				lvlimg.fillAmount = lvlimg.fillAmount + 0.2f;
				lvltxt.text = (lvlimg.fillAmount*100).ToString()+"%";
			}
			if (Currentlevel == 8) {
				lvlimg.fillAmount = lvlimg.fillAmount + 0.1f;
				lvltxt.text = (lvlimg.fillAmount*100).ToString()+"%";
			}
			if (Currentlevel == 9) {
				lvlimg.fillAmount = lvlimg.fillAmount + 0.1f;
				lvltxt.text = (lvlimg.fillAmount*100).ToString()+"%";
			}
			if (Currentlevel == 10) {
				lvlimg.fillAmount = lvlimg.fillAmount + 0.1f;
				lvltxt.text = (lvlimg.fillAmount*100).ToString()+"%";
			}
			if (Currentlevel == 11) {
				lvlimg.fillAmount = lvlimg.fillAmount + 0.1f;
				lvltxt.text = (lvlimg.fillAmount*100).ToString()+"%";
			}
			if (Currentlevel == 12) {
				lvlimg.fillAmount = lvlimg.fillAmount + 0.1f;
				lvltxt.text = (lvlimg.fillAmount*100).ToString()+"%";
			}
			if (Currentlevel == 13) {
				lvlimg.fillAmount = lvlimg.fillAmount + 0.1f;
				lvltxt.text = (lvlimg.fillAmount*100).ToString()+"%";
			}
			if (Currentlevel == 14) {
				lvlimg.fillAmount = lvlimg.fillAmount + 0.1f;
				lvltxt.text = (lvlimg.fillAmount*100).ToString()+"%";
			}
			if (Currentlevel == 15) {
				lvlimg.fillAmount = lvlimg.fillAmount + 0.05f;
				lvltxt.text = (lvlimg.fillAmount*100).ToString()+"%";
			}
			Isdead = false;
		}
		// A full bar starts successwait once through j. On levels 3 and 6, j is already 1 from the
		// mate spawn, so those levels end only by distance.
		if (lvlimg.fillAmount >= 1f) {
			print(lvlimg.fillAmount);
			if(j == 0){
			StartCoroutine ("successwait");
				j=1;
			}
		}
		if (playerdead) {
			StartCoroutine ("failwind"); 
			playerdead = false;
		}
	}
	
	
	
	
	IEnumerator RagdolsFalse ()
	{
		// The player object must carry AttackTriggerC with a mainModel that has an Animation
		// holding "eat". After 3 s of scaled time, EatRagdol is cleared so Update runs past the
		// ragdoll check again. On every level but 5, all dead models are also hidden.
		Penguin[0].GetComponent<AttackTriggerC>().mainModel.GetComponent<Animation>().Play("eat");
		yield return new WaitForSeconds (3); 
		StatusC.EatRagdol = false;
		if (Currentlevel != 5) {
			for (int i=0; i<deadAnimal.Length; i++) {
				deadAnimal [i].SetActive (false);
			}
		}
	}
	public void CompleteMission ()
	{
		allAds.unityAdsWLeadbolt ();
		lvltxt.text = "0";
		// Adds one to Level in PlayerPrefs and reloads the current scene. Application.LoadLevel
		// takes effect after this call returns, so the resets after it still run.
		Currentlevel = PlayerPrefs.GetInt ("Level");
		for (int i=0; i < Enemy.Length; i++) {
			Enemy [i].SetActive (false);
		}
		
		
		Map.SetActive (false);
		
		Currentlevel += 1;
		
		PlayerPrefs.SetInt ("Level", Currentlevel);
		Currentlevel = PlayerPrefs.GetInt ("Level");
		Application.LoadLevel (Application.loadedLevel);
		Success.SetActive (false);
		lvlimg.fillAmount = 0;
		find = false;
		i=0;
		j=0;
		m=0;
	}
	
	IEnumerator successwait ()
	{
		// WaitForSeconds uses scaled time, so pausing stretches these waits. Unpaused, the level
		// ends about 4 s after the trigger, or 6 s on level 3.
		yield return new WaitForSeconds (2);
		
		TotalScore = PlayerPrefs.GetInt ("Totalscore");
		PlayerPrefs.SetInt ("Totalscore", (TotalScore + 300));
		lvlimg.fillAmount = 0;
		attackbtn.SetActive (false);
		Success.SetActive (true);
		if (Currentlevel == 3) {
			yield return new WaitForSeconds (4);
		} else {
			yield return new WaitForSeconds (2);
		}
		CompleteMission ();
	}
	IEnumerator failwind ()
	{
		
		// After 2 s of scaled time the level reloads through Restart.
		yield return new WaitForSeconds (2);
		Restart ();
	}
	///=============Button=========///
	public void FuriousPenguin ()
	{
		// Each of these button handlers opens one fixed store page.
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.solnovik.furious.tiger");
	}
	public void FuriousBear ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.solnovik.bear.furious");
	}
	public void Furiousdragon ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.solnovik.Leopard.furious&hl=en");
	}
	public void Furiouswolf ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.solnovik.wolf.furious");
	}
	public void Furiouscougar ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.solnovik.cougar.furious");
	}
	public void Furiouscrocodile ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.solnovik.crocodile.furious");
	}
	IEnumerator Activeleaves ()
	{
		// Turns Leaves on and holds leaf true for 40 s of scaled time, then clears leaf.
		leaf = true;
		Leaves.SetActive (true);
		yield return new WaitForSeconds (40f);
		leaf = false;
	}
	// Show the mision infromation
	IEnumerator infogame ()
	{
		// After 1 s it shows the panel for level 3, 5 or 7. After 5 s more it sets timeScale to 1
		// and hides all three panels.
		yield return new WaitForSeconds (1.0f);
		if (Currentlevel == 3) {
			info.SetActive (true);
		}
		if (Currentlevel == 5) {
			info1.SetActive (true);
		}
		if (Currentlevel == 7) {
			Alphainfo.SetActive (true);
		}
		yield return new WaitForSeconds (5);
		Time.timeScale = 1;
		info.SetActive (false);
		info1.SetActive (false);
		Alphainfo.SetActive (false);
	}
	public void exit ()
	{
		// Pauses the game: shows the pause panel, hides controls, canvases and map, disables the
		// player's HealthBarC and stops scaled time. Resume undoes each of these steps.
		TotalScore = PlayerPrefs.GetInt ("Totalscore");
		pause.SetActive (true);
		attackbtn.SetActive (false);
		cfpp.SetActive (false);
		AllCanvases.SetActive (false);
		Penguin [0].GetComponent<HealthBarC> ().enabled = false;
		
		Map.SetActive (false);
		Time.timeScale = 0;
	}
	public void Resume ()
	{
		Time.timeScale = 1;
		pause.SetActive (false);
		attackbtn.SetActive (true);
		cfpp.SetActive (true);
		AllCanvases.SetActive (true);
		Penguin [0].GetComponent<HealthBarC> ().enabled = true;
		Map.SetActive (true);
	}
	public void Restart ()
	{
		allAds.adMobIntWithUnity ();
		// Storing Restart as 1 before the reload makes the next load's Update put the player at
		// tigerPos. Level and score keys are kept.
		Currentlevel = PlayerPrefs.GetInt ("Level");
		PlayerPrefs.SetInt ("Restart", 1);
		Application.LoadLevel (Application.loadedLevel);
		
	}
	public void mainmenu ()
	{
		
		Application.LoadLevel (0);
	}
}
