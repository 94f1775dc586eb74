/*
 * Drives proximity audio and chase state for one enemy. Each frame it looks up the player, camera
 * and tagged attack objects by tag and measures the enemy-to-player distance. Beyond 20 units it
 * clears Run, silences its own source and starts the ambient clip on the camera once. Under 18
 * units it sets Run, starts the attack clip once and may play a short cry. Between 18 and 20 units
 * nothing changes.
 */
using UnityEngine;
using System.Collections;

public class idleinocent : MonoBehaviour {
	public static bool soundstop, run;
	GameObject player,mate;
	public GameObject enemy,cam;
	float dist;float dist1;
	AudioClip attackSound;
	public AudioClip attackSound1;
	public static bool sound = false;
	public GameObject[] enemies;
	int i, j, z, y;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		player = GameObject.FindGameObjectWithTag("Player");
		mate = GameObject.FindGameObjectWithTag("Ally");
		enemies  = GameObject.FindGameObjectsWithTag("attack");
		cam = GameObject.FindGameObjectWithTag("MainCamera");
		
		if(player != null) {
			
			// The 18–20 gap keeps the state from flipping every frame near a single threshold. y
			// and z let each camera clip start only once per crossing.
			dist = Vector3.Distance(enemy.transform.position, player.transform.position);		
			if(dist > 20) {	
				run = false;	
				// The presence of ownAI or AIsetC decides which patrol component's Run is set, so
				// the enemy must also carry that patrol component.
				if (enemy.GetComponent<ownAI>()) {
					enemy.GetComponent<ownPatrollingAi>().Run = false;	
				}
				if (enemy.GetComponent<AIsetC>()) {
					
					enemy.GetComponent<PatrollingAiC>().Run = false;	

				}

				GetComponent<AudioSource>().clip = null;
				GetComponent<AudioSource>().Stop();
				if (y == 0) {
					attackSound = (AudioClip) Resources.Load("naturesounds 1", typeof(AudioClip));
					cam.GetComponent<AudioSource>().clip = attackSound;
					cam.GetComponent<AudioSource>().Play();
				
					y = 1;
				}
				i = 0;
				j = 0;
				z = 0;
				
			}
			else if(dist < 18)
			{
				if (enemy.GetComponent<ownAI>()) {
					enemy.GetComponent<ownPatrollingAi>().Run = true;	
				}
				if (enemy.GetComponent<AIsetC>()) {
					
					enemy.GetComponent<PatrollingAiC>().Run = true;	
				}
				y = 0;
				if (z == 0) {
					attackSound = (AudioClip) Resources.Load("AttackSound", typeof(AudioClip));
					cam.GetComponent<AudioSource>().clip = attackSound;
					cam.GetComponent<AudioSource>().Play();
					z = 1;
				}
				for(int i=0; i < enemies.Length; i++)
				{
					
					// j allows at most one cry per 12 s: soundplay stops it after 2 s and clears j
					// 10 s later.
					if(enemies[i].GetComponent<AudioSource>().clip == null  && j == 0  )
					{	StartCoroutine(soundplay());
						GetComponent<AudioSource>().clip = attackSound1;
						GetComponent<AudioSource>().Play();
						j = 1;
					}
				} 
				
				
				
			}
			
		}
		
	}
	IEnumerator soundplay ()
	{
		yield return new WaitForSeconds(2.0F);
		GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(10.0F);
		j = 0;
	}
}
