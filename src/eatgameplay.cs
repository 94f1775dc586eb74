/*
 * Drives eating, drinking and picking against the object tagged "ragdol". Within 5 units it shows
 * the eat button, or the pick button on level 5. While eat.press is held, it faces the ragdol and
 * plays Eating until eat sets end. It then heals the player and destroys the ragdol a second
 * later. Drinking and picking reuse the same animation.
 */
using UnityEngine;
using System.Collections;

public class eatgameplay : MonoBehaviour {
	public static bool end=false;
	GameObject ragdol;
	GameObject player;
	public Animation anim;
	float dist;
	public GameObject eatbtn;
	public GameObject pickbtn;

	public static bool deadEnemy;
	public eat eatscript;
	public static bool popshow;
	bl_IconItem item;
	int level;
	public AudioClip attackSound;
	void Start () {
		Time.timeScale = 1f;
		deadEnemy = false;
		anim = GetComponent<Animation> ();
		eatscript = FindObjectOfType (typeof(eat)) as eat;
	}
	int i;
	int j;
	// Update is called once per frame
	void Update () {
		level = PlayerPrefs.GetInt ("Level");
		ragdol = GameObject.FindGameObjectWithTag ("ragdol");
		player = GameObject.FindGameObjectWithTag ("Player");
		item = FindObjectOfType (typeof(bl_IconItem)) as bl_IconItem;


		if (player != null && ragdol != null) {
			PlayerAnimationC.sec=0;
				dist = Vector3.Distance (player.transform.position, ragdol.transform.position);
			if(dist<=5 && level==5)
			{
				pickbtn.SetActive(true);
			
			}else if(dist<=5 && level!=5)
			{
				
				eatbtn.SetActive(true);
			}
			else{
				
				eatbtn.SetActive(false);
				pickbtn.SetActive(false);
			}
		} else {
			
			eatbtn.SetActive(false);
			pickbtn.SetActive(false);
		}
		Screen.lockCursor = false;

		if (eat.press) {
			if(ragdol!=null && !end)
			{
			transform.LookAt (ragdol.transform);
				}
			anim.Play("Eating");
			if(end)
			{
				
				if(j==0)
				{	popshow=true;
					j=1;}
						
				ragdol.GetComponent<Rigidbody>().useGravity=true;
				// The coroutine clears eat.press before its first yield, so this branch runs once
				// per meal. Health below 130 gains 20, so 125 becomes 145.
				StartCoroutine(ragdolDestroy());
				if(player.GetComponent<StatusC>().health<130)
				{
					player.GetComponent<StatusC>().health+=20;
				}
			}
		} else {
			transform.localRotation = Quaternion.Euler(0, 0, 0);

		}
		if(water.drinkWater)
		{
			PlayerAnimationC.sec=0;
			anim.Play("Eating");
			// Mana climbs 0.06 per frame while drinking and stops once it passes 100.
			if(player.GetComponent<StatusC>().mana<=100)
			{
				player.GetComponent<StatusC>().mana+=0.06f;
			}
		}
		// i latches so picking starts the delayed destroy only once, after which ragdolDestroy1
		// flags deadEnemy.
		if (Pick.PickAnimal && i==0){
			anim.Play("Eating");
			StartCoroutine(ragdolDestroy1());
			i=1;
		}
	}

	IEnumerator ragdolDestroy()
	{
		eatbtn.SetActive(true);
		eat.press=false;
		yield return new WaitForSeconds(1f);
		Destroy (ragdol);
		end = false;
		j=0;


	}

	IEnumerator ragdolDestroy1()
	{
		pickbtn.SetActive(false);


		yield return new WaitForSeconds(1f);
		
		Destroy (ragdol);
		deadEnemy=true;
		
		
		
	
	}
}
