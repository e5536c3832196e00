/*
 * Watches for a player and, when no object carries either player tag, freezes the game for five
 * real seconds before spawning the kind of player seen last. Update records that kind,
 * Respawnplayer runs the wait through Pause and ends it with unPause, and pausestarted marks
 * whether the freeze has begun.
 */
using UnityEngine;

public class PlayerRespawnScript3 : MonoBehaviour {

	public GameObject playertype1;
	public GameObject playertype2;
	public float timesincepause;
	private string typeofplayer;
	public float OTIMER;
	private bool pausestarted = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(GameObject.FindWithTag("Player"))
		{
			typeofplayer = "normal";
		}
		else if(GameObject.FindWithTag("Player(Perspective)"))
		{
			typeofplayer = "perspective";
		}
		else
		{
			Respawnplayer();
		}
	}
	void Respawnplayer()
	{
		// Real time is used because timeScale is 0 here; if no tagged player was ever seen, no
		// prefab is made but the game still resumes.
		if(timesincepause>5|timesincepause==5)
		{
			GameObject.Find("Death Sentences").GetComponent<DeathSentence>().death = false;
			if(typeofplayer == "normal")
			{
				Instantiate(playertype1,gameObject.transform.position,gameObject.transform.rotation);
			}
			else if(typeofplayer == "perspective")
			{
				Instantiate(playertype2,new Vector3(0,0,0),gameObject.transform.rotation);
			}
			unPause();
		}
		else
		{
			Pause();
		}
	}
	void Pause()
	{
		if(pausestarted == true)
		{
			OTIMER = Time.realtimeSinceStartup;
			pausestarted = false;
			Time.timeScale = 0;
		}
		else
		{
			timesincepause = Time.realtimeSinceStartup - OTIMER;
		}
	}
	void unPause()
	{
		Time.timeScale = 1;
		pausestarted = true;
		timesincepause = 0;
	}
}
