/*
 * Plays an attack clip on this object's AudioSource when the player comes within 18 units and
 * stops it beyond 20 units. Between 18 and 20 units nothing changes.
 */
using UnityEngine;
using System.Collections;
public class animalSound : MonoBehaviour {

	GameObject player;
	public GameObject[] enemies;
	float dist;
	public AudioClip attackSound;
	public static bool sound=false;
	public static bool soundstop;
	 int i;
	 int j;
	int z;
	int y;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		player = GameObject.FindGameObjectWithTag ("Player");
		enemies = GameObject.FindGameObjectsWithTag ("attack");

		if (player != null) {
			dist=Vector3.Distance(transform.position,player.transform.position);

		if (dist >20f) {
				if(z==0)
			{
					GetComponent<AudioSource>().clip=null;
					
					GetComponent<AudioSource>().Stop();
					z=1;
			}
			i=0;
				j=0;
		}else if (dist <18f){
				y=0;
				for(int i=0;i<enemies.Length;i++){
					// j gates playback. Once it is set, later enemies in the same loop and later
					// frames are skipped until soundplay clears it, so the clip restarts at most
					// once every five seconds.
					if (enemies [i].GetComponent<AudioSource> ().clip == null&& j == 0) {

						StartCoroutine(soundplay());
					GetComponent<AudioSource>().clip=attackSound;
					GetComponent<AudioSource>().Play();
						j=1;
					}
				}
			}
		}
	}

	IEnumerator soundplay()
	{
		
		yield return new WaitForSeconds(2f);
		GetComponent<AudioSource>().Stop();

		yield return new WaitForSeconds(3f);
		j = 0;
	}
}
